/// <summary>
/// Stands in for a resource bar in the scene: on first use it loads a bar prefab, adds it as a
/// child and copies its settings across, then forwards value and label updates to it. Every public
/// call runs the same lazy setup, so it works even before Start.
/// </summary>
public class ResourceBarPlaceholder : UnityEngine.MonoBehaviour
{
    public ResourceTypes ResourceType;
    ResourceBarViewComp resourceBar;

    public bool ShowCap = true;

    public ResourceBarPlaceholder()
    {
    }

    private void Start()
    {
        this.EnsureInit();
    }

    private void EnsureInit()
    {
        // The bar is only created once; later calls reuse it.
        if (this.resourceBar != null)
        {
            return;
        }
        // Liquid gets "UI/EssBar"; every other type gets "UI/CoinBar".
        string provisionalAssetName = this.ResourceType != ResourceTypes.Liquid ? "UI/CoinBar" : "UI/EssBar";
        UnityEngine.Object @object = ResourcesCache.Load(provisionalAssetName);
        UnityEngine.GameObject gameObject = NGUITools.AddChild(base.gameObject, @object as UnityEngine.GameObject);
        this.resourceBar = gameObject.GetComponent<ResourceBarViewComp>();
        this.resourceBar.ResourceType = this.ResourceType;
        // These values are copied only at creation, so later field changes don't reach the bar.
        this.resourceBar.ShowCap = this.ShowCap;
    }

    public void SetValue(int value, int cap, bool animated)
    {
        this.EnsureInit();
        this.resourceBar.SetValue(value, cap, animated);
    }

    private void OnDrawGizmos()
    {
        UnityEngine.Gizmos.color = ResourceTypesUtil.GetColor(this.ResourceType);
        UnityEngine.Vector3 size = new UnityEngine.Vector3(240f, 50f, 0.1f) * base.transform.lossyScale.x;
        // The offset puts the box's top-left corner at the transform position.
        UnityEngine.Gizmos.DrawWireCube(base.transform.position + new UnityEngine.Vector3(size.x * 0.5f, -size.y * 0.5f, 0f), size);
    }

    public void RefreshLabel()
    {
        this.EnsureInit();
        this.resourceBar.RefreshName();
    }
}
