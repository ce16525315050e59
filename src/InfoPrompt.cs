/*
 * Fills the prompt from a PromptTemplate, writing title, texts and image into whichever widgets
 * are assigned and skipping any that are absent. When InfoHolder is set, it loads a prefab named
 * by the template's title2, adds it as a child and places it at the holder's local transform. If a
 * tutorial pane exists, its close button is hidden and shown again after SecondsForContinueButton.
 */
using Holoville.HOTween;
using com.torvinex.panda.proto;

public class InfoPrompt : BasicPrompt
{
	public DialogPaneSymbol TutorialPane;
    public NGUIPrefabPlaceholder InfoHolder;
    private UnityEngine.GameObject infoSymbolDisplayed;
	/// <summary>
	/// Delay in seconds before the close button returns after an info prefab is shown.
	/// </summary>
	public float SecondsForContinueButton = 1.4f;

	public override void PopulateFromTemplate(PromptTemplate template)
	{
        this.template= template;
		if (TutorialPane)
		{
			TutorialPane.TitleText = template.title;
			TutorialPane.OnSymbolUpdated();
		}

        if (TextLabel)
        {
            TextLabel.text = template.text;
        }

        if(TextLabel2)
        {
            TextLabel2.text = template.text2;
        }

        if (Image1)
        {
            if(template.image != null)
            { 
                Image1.SetPath(template.image);
            }
            else
            {
                // A template with a null image hides the image widget.
                Image1.gameObject.SetActive(false);
            }
        }
        // For example, a title2 of "Stars" gives the path "UI/Info/Stars".
        string path = "UI/Info/" + template.title2;

        if(InfoHolder != null)
        {
            var infoToDisplay = ResourcesCache.Load(path) as UnityEngine.GameObject;
            if (infoToDisplay != null)
            {

                var inst = NGUITools.AddChild(this.gameObject,infoToDisplay);

                infoSymbolDisplayed = inst;
                // The new child takes InfoHolder's local transform, so the holder marks where the
                // info appears.
                SaNcTransformTool.CopyLocalTransform(InfoHolder.transform, infoSymbolDisplayed.transform);
                if(TutorialPane != null)
                {
                    TutorialPane.ShowCloseButton = false;
                    TutorialPane.OnSymbolUpdated();

                    // The close button returns only after the delay, so the info can't be
                    // dismissed at once.
                    UIUtils.WaitForSeconds(SecondsForContinueButton, ()=>
                        {
                                TutorialPane.ShowCloseButton = true;
                                TutorialPane.OnSymbolUpdated();
                        });
                }
            }
            else
            {
                // A missing prefab only logs a warning, and the texts set above stay in place.
                Logger.WarnCh("UI", "Info display not found: " +  path);
            }
        }

	}

}
