/*
 * Side bar tab content contract with a single RefreshContents method.
 */
using UnityEngine;

public interface ISideBarTabContents
{
	void RefreshContents();
}
