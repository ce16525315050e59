using UnityEngine;

/// <summary>
/// Scales a loading background so it fills one axis of the view, then tweens it across the spare
/// length on the other axis.
/// </summary>
public class AnimationAspectFixer : MonoBehaviour
{
	public enum PanDirection
	{
		Right,
		Left,
		Up,
		Down
	}
	public enum Mode
	{
		CameraMode,
		PanelMode	// assumes trnasform has NGUI panel as parent
	}
	
	public PanDirection panDirection = PanDirection.Right;
	public bool AutoStartTween = true;
	
	private bool tweenerRun = false;
	private TweenPosition tweener;
	
	public Mode mode = Mode.CameraMode;		// default as camera, but set explicitly if other mode expected (or as appropriate)
	public UIPanel parentPanel; 		// optional: will auto-find if not set and if in PanelMode
	public Transform centreOn = null; 	// optional override: will use self transform if not set
	
	public void Awake()
	{
		tweener = GetComponent<TweenPosition>();
		// Kept off until SetupZoomAndTween has set from and to, so it never plays with stale
		// positions.
		tweener.enabled = false;
		if( centreOn == null )
		{
			centreOn = transform;
		}
	}
	
	UIPanel ensureParentPanel()
	{
		if (parentPanel == null)
		{
			// Walks up from this transform, itself included, to the first UIPanel.
			for (Transform trans = transform; trans != null && parentPanel == null; trans = trans.parent)
			{
				parentPanel = trans.GetComponent<UIPanel>();
			}
		}
		return parentPanel;
	}
	
	public void Start () 
	{
		tweenerRun = false;
	}
	
	public void Update () 
	{		
		// Runs setup once. If the tween is somehow still enabled, setup waits until it has
		// finished.
		if(!tweenerRun && !tweener.enabled) //enabled is to make sure it's done before trying again!
		{
			SetupZoomAndTween();
		}
	}
	
	void SetupZoomAndTween () 
	{
		UIImageWithPathSymbol[] svgImages = GetComponentsInChildren<UIImageWithPathSymbol>();
		foreach (UIImageWithPathSymbol svgImage in svgImages)
		{
			svgImage.Load();
		}
			
		// Calculate overlap.
		
		// loader bg size
		Bounds bgBounds = NGUIMath.CalculateAbsoluteWidgetBounds(centreOn);
		Vector3 bgMin = transform.worldToLocalMatrix.MultiplyPoint(bgBounds.min);
		Vector3 bgMax = transform.worldToLocalMatrix.MultiplyPoint(bgBounds.max);
		
		// region of view we want to cover
		Vector3 viewMin, viewMax;
		if( mode == Mode.CameraMode )
		{
			Camera camera = RootUI.FindOrCreateRootUI().uiCamera;
	        viewMin = camera.ViewportToWorldPoint(new Vector3(0.0f, 0.0f, 0.0f));
        	viewMax = camera.ViewportToWorldPoint(new Vector3(1.0f, 1.0f, 0.0f));
		}
		else
		{
			// ensure we find parent panel
			ensureParentPanel();
			
	        Matrix4x4 toWorldMatrix = parentPanel.transform.localToWorldMatrix;
	        // The clip range is centre (x, y) and size (z, w), so the view corners are centre ±
	        // half size.
	        viewMin = toWorldMatrix.MultiplyPoint(new Vector3(parentPanel.clipRange.x - parentPanel.clipRange.z * 0.5f, parentPanel.clipRange.y - parentPanel.clipRange.w * 0.5f, 0.0f));
	        toWorldMatrix = parentPanel.transform.localToWorldMatrix;
	        viewMax = toWorldMatrix.MultiplyPoint(new Vector3(parentPanel.clipRange.x + parentPanel.clipRange.z * 0.5f, parentPanel.clipRange.y + parentPanel.clipRange.w * 0.5f, 0.0f));
		}
		// The bounds and view are both moved into this transform's local space so their sizes can
		// be compared.
		viewMin = transform.worldToLocalMatrix.MultiplyPoint(viewMin);
		viewMax = transform.worldToLocalMatrix.MultiplyPoint(viewMax);
		
		Vector3 baseSize = bgMax - bgMin;
		Vector3 viewportSize = viewMax - viewMin;
		
		// get distance moved
		float factor = 1.0f;
		float distance = 0;
		Vector3 positionOffset = new Vector3();
		switch(panDirection)
		{
		case PanDirection.Right:
			// The scale factor matches heights, and any extra width becomes pan room. A base of
			// 100x50 in an 80x60 view gives factor 1.2 and distance (120-80)/2 = 20.
			factor = viewportSize.y / baseSize.y;
			distance = ((baseSize.x * factor - viewportSize.x)) * 0.5f;
			positionOffset = new Vector3(distance,0f,0f);
			break;
		case PanDirection.Left:
			factor = viewportSize.y / baseSize.y;
			distance = ((baseSize.x * factor - viewportSize.x)) * 0.5f;
			positionOffset = new Vector3(-distance,0f,0f);
			break;
		case PanDirection.Up:
			factor = viewportSize.x / baseSize.x;
			distance = ((baseSize.y * factor - viewportSize.y)) * 0.5f;
			positionOffset = new Vector3(0f,distance,0f);
			break;
		case PanDirection.Down:
			factor = viewportSize.x / baseSize.x;
			distance = ((baseSize.y * factor - viewportSize.y)) * 0.5f;
			positionOffset = new Vector3(0f,-distance,0f);
			break;
		}
		
		// Scale and pan.
		if( distance > 0 )
		{
			Vector3 scale = transform.localScale;
			
			scale.x *= factor;
			scale.y *= factor;
			transform.localScale = scale;
	
			// Pan the background half way.
			transform.localPosition = positionOffset;
			
			// Setup the tween anim.
			TweenPosition tween = GetComponent<TweenPosition>();
			tween.from = positionOffset;
			// Tweens from one edge to the mirrored edge, which covers the full overflow.
			tween.to = -positionOffset;
			tween.enabled = AutoStartTween;
		}
		
		tweenerRun = true;
	}
	
	public void StartTween()
	{
		// Before setup has run, this only sets the flag, so setup starts the tween itself.
		if(!tweenerRun)
		{
			AutoStartTween = true;
		}
		else
		{
			tweener.enabled = true;
		}
	}
}
