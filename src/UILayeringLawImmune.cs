/*
 * Empty component whose only role is implementing UILayeringImmune.
 */
using UnityEngine;

public class UILayeringLawImmune : MonoBehaviour, UILayeringImmune {
}
