using UnityEngine;

/// <summary>
/// Plays the named animation clip for a troop moving at the given velocity.
/// </summary>
public delegate void PlayAnimationHandler(string animClipName, Vector3 velocity);
