/*
 * Side bar state: closed, or open on alliance or global chat.
 */
using UnityEngine;

public enum SideBarState
{
	Closed,
	Alliance,
	GlobalChat
}
