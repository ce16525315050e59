// Stand-in for the FX Maker effect component NcUvAnimation (UV scrolling of an effect's texture): holds its values;
// nothing is drawn.
using UnityEngine;

public class NcUvAnimation : MonoBehaviour
{
	public float m_fTilingY;
}
