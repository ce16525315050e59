/*
 * Holds only a public array of Unity objects named target, which starts empty.
 */
using UnityEngine;

public class FlexResizerProxy : MonoBehaviour
{

    public UnityEngine.Object[] target = new UnityEngine.Object[] { };
}
