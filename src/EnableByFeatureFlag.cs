using UnityEngine;

/// <summary>
/// Shows or hides a target object every frame from one feature flag, so a config change takes
/// effect without reloading the scene.
/// </summary>
public class EnableByFeatureFlag : MonoBehaviour {
    public enum FeatureFlagBehavior {
        EnabledByFeatureFlag,
        DisabledByFeatureFlag
    }
    public FeatureFlagBehavior Behavior;
    public FeatureFlags FeatureFlag = FeatureFlags.None;
    /// <summary>
    /// If this is non-null, the config will enable the specified game object instead of itself.
    /// </summary>
    public GameObject OverrideTargetToEnable;

    private void Start() {
        // Applies the flag state at once so the object does not show for a frame before the first
        // Update.
        Update();
    }

    private void Update() {
        // With no flag set or no config loaded yet, the object keeps whatever active state it
        // already has.
        if (FeatureFlag != FeatureFlags.None && GameManager.instance.gameConfig != null) {
            bool featureEnabled = GameManager.instance.gameConfig.FeatureEnabled(FeatureFlag);
            switch (Behavior) {
                case FeatureFlagBehavior.EnabledByFeatureFlag:
                    // NOOP - featureEnabled already contains the state based on the flag
                    break;
                case FeatureFlagBehavior.DisabledByFeatureFlag:
                    featureEnabled = !featureEnabled;
                    break;
                default:
                    Logger.Error(ErrorCode.ERROR, "EnabledByFeatureFlag Behavior '" + Behavior + "' is not supported.");
                    break;
            }
            GameObject targetObj = OverrideTargetToEnable;
            if (targetObj == null) {
                targetObj = gameObject;
            }
            // Toggling another object keeps this component running, so the flag can turn that
            // object back on later.
            UIUtils.SetActiveIfExists(targetObj, featureEnabled);
        }
    }
}
