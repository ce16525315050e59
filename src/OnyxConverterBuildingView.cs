/*
 * In canvas worlds, mirrors the conversion building's state with the bucket and onyx. Ready to
 * collect shows the onyx and raises the bucket; converting hides the onyx and lowers the bucket;
 * not converting hides the onyx with the bucket raised. Changes arrive through the component's
 * event, plus a poll every two seconds that catches the end of a conversion. Outside canvas the
 * bucket is hidden and no state is tracked.
 */
using UnityEngine;
using Holoville.HOTween;

public class OnyxConverterBuildingView : BaseWorldComponent
{
	public GameObject Bucket;
	public GameObject Onyx;
	public GameObject BucketUpPos;
	public GameObject BucketDownPos;

	bool isCanvas;
	float updateFreq = 0;

	Tweener tween = null;
	/// <summary>
	/// Starts as readyToCollect; the forced first call in Start applies the real state even when
	/// the two match.
	/// </summary>
	ConversionState prevState = ConversionState.readyToCollect;
	ConversionBuildingComponent conversionComponent = null;

	public virtual void Start()
	{
		var world = getWorld();
		if(world != null)
			isCanvas = world.mode == TileWorldMode.Canvas;
		
		DoInitialSetUp();

		if (TileEntity != null)
		{
			conversionComponent = TileEntity.FindComponentType<ConversionBuildingComponent>();
			if( isCanvas && conversionComponent != null )
			{
				conversionComponent.OnStateChanged += OnStateChanged;
				OnStateChanged(true);
			}
		}
	}
	
	private void DoInitialSetUp()
	{
		if (isCanvas)
		{
			if( Bucket != null )
				Bucket.SetActive(true);
		}
		else
		{
			if (Bucket != null)
				Bucket.SetActive(false);
		}
	}
	
	void Update()
	{
		if (isCanvas)
		{
			updateFreq += Time.deltaTime;
			// Every two seconds, checks whether a conversion that was in progress has left that
			// state, then goes through the usual change check.
			if (updateFreq > 2.0f)
			{
				updateFreq = 0.0f;
				if (prevState == ConversionState.conversionInProgress &&
				    conversionComponent.GetConversionState() != ConversionState.conversionInProgress)
				{
					OnStateChanged();
				}
			}   
		}
	}

	void OnStateChanged()
	{
		OnStateChanged(false);
	}

	void OnStateChanged(bool force)
	{
		ConversionState state = conversionComponent.GetConversionState();
		if (state != prevState || force)
		{
			prevState = state;
			HandleStateChange(state);
		}
	}

	void HandleStateChange(ConversionState state)
	{
		InvalidateTween();

		if (state == ConversionState.readyToCollect)
		{
			if (Onyx != null)
				Onyx.gameObject.SetActive(true);

			MoveBucket(BucketUpPos);
		}
		else if (state == ConversionState.conversionInProgress)
		{
			if (Onyx != null)
				Onyx.gameObject.SetActive(false);

			MoveBucket(BucketDownPos);
		}
		else if (state == ConversionState.notConverting)
		{
			if (Onyx != null)
				Onyx.gameObject.SetActive(false);

			MoveBucket(BucketUpPos);
		}
	}

	void MoveBucket(GameObject targetPos)
	{
		if (Bucket != null && targetPos != null)
		{
			// Tweens the bucket's local position and scale to the marker's values over half a
			// second with a cubic ease-out.
			TweenParms parms = new TweenParms();
			parms.Prop("localPosition", targetPos.transform.localPosition);
			parms.Prop("localScale", targetPos.transform.localScale);
			parms.Ease(EaseType.EaseOutCubic);

			HOTween.To(Bucket.transform, 0.5f, parms);
		}
	}

	void Destroy()
	{
		InvalidateTween();
	}
	
	void InvalidateTween()
	{
		if (tween != null && !tween.isComplete)
		{
			tween.Complete();
			tween.Kill();
			tween = null;
		}
	}

}
