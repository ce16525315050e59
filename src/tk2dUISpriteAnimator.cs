using UnityEngine;

[AddComponentMenu("2D Toolkit/UI/Core/tk2dUISpriteAnimator")]
public class tk2dUISpriteAnimator : tk2dSpriteAnimator {
  public override void LateUpdate() {
    // Advances the animation using UI time instead of game time.
    UpdateAnimation(tk2dUITime.deltaTime);
  }
}
