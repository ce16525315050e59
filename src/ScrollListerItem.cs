using UnityEngine;

/// <summary>
/// Base of the entries of a scrolling list, such as the shop's items.
/// </summary>
public class ScrollListerItem : MonoBehaviour
{
}
