/*
 * Target priority tiers: primary, secondary and tertiary, numbered 0 to 2.
 */
using UnityEngine;

public enum TargetPriorityType
{
	Primary,
	Secondary,
	Tertiary
}
