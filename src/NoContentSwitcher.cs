using UnityEngine;

/// <summary>
/// Shows the content holder when a list has entries and the "nothing here" holder when it is empty.
/// </summary>
public class NoContentSwitcher : MonoBehaviour
{
	public GameObject ContentHolder;
	public GameObject NoContentHolder;

	public void SetHasContent(bool hasContent)
	{
		UIUtils.SetActiveIfExists(ContentHolder, hasContent);
		UIUtils.SetActiveIfExists(NoContentHolder, !hasContent);
	}
}
