/*
 * Enumerates three modes a login can use.
 */
using UnityEngine;

public enum LoginMode
{
	Username,
	DeviceToken,
	GameCenter
}
