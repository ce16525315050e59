/*
 * Every frame, Target is shown only while the map camera's x lies within CutOff of this object's
 * x. Awake starts it hidden, and nothing changes while no map is current.
 */
using UnityEngine;

public class MapPropAutoHide : MonoBehaviour
{
    public GameObject Target;
	public float CutOff;

    public void Awake()
	{
		SetTargetEnable(false);
	}

    public void Update()
    {
		if(MapView.current){
			float cameraDelta = MapView.current.IsoCamera.transform.position.x - transform.position.x;

			bool shouldEnable = Mathf.Abs(cameraDelta) <= CutOff;

			SetTargetEnable(shouldEnable);
		}
    }

	private void SetTargetEnable(bool value)
	{
		if(Target){
        	Target.SetActive(value);
        }
	}

	private bool IsTargetEnabled()
	{
		if (Target) { return Target.activeSelf; }
		return false;
	}
}
