// Stand-in for NGUI 2.x (UIButton): a button that can be turned on and off; off, its collider is off too,
// so it takes no touches.
using UnityEngine;

public class UIButton : MonoBehaviour
{
	bool mEnabled = true;

	public bool isEnabled
	{
		get
		{
			Collider col = GetComponent<Collider>();
			return mEnabled && (col == null || col.enabled);
		}
		set
		{
			mEnabled = value;
			Collider col = GetComponent<Collider>();
			if (col != null) col.enabled = value;
		}
	}
}
