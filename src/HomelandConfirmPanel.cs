/*
 * Previews a homeland by redrawing the world background with its template, and lets the player
 * confirm or back out. The template is assigned by Create and applied in Start. Confirming writes
 * it to the profile and sends the change command before closing. Closing reapplies the profile's
 * homeland whenever it differs from the previewed one, which undoes an unconfirmed preview.
 */
using UnityEngine;
using System;

public class HomelandConfirmPanel : GameUiPanel
{
	private com.torvinex.panda.proto.HomelandTemplate Template;
	public Action OnConfirmed;

	/// <summary>
	/// No blur, so the previewed background behind the panel stays visible.
	/// </summary>
	public override bool ShouldShowBlur()
	{
		return false;
	}

	public void Start()
	{
		Apply(Template);

		WorldView.current.isoCamera.ZoomOut(0.1f, 2f);
	}

	public void OnFullyShown()
	{
		GameManager.instance.navigation.SetContext(com.torvinex.panda.proto.StateContext.HomelandConfirm);
	}

	public void OnConfirm()
	{
		// The profile is updated before Close so that Close sees a match and does not revert the
		// background to the old homeland.
		GameManager.instance.profile.Homeland = Template.id;
		new ChangeHomelandCommand(Template.id).execute();

		Analytics.TrackEvent("HomelandChanged", new System.Collections.Generic.Dictionary<string, object>() 
		{
			{ "item_id", Template.id},
		});

		Close();
		
		// Runs after this panel is already scheduled for destruction, so the callback cannot
		// depend on this panel staying alive.
		if (OnConfirmed != null)
		{
			OnConfirmed();
		}
	}

	public void Close()
	{
		// Unity's destroyed-object check stops a second Close from reapplying the background or
		// destroying again.
		if(this)
		{
			if(GameManager.instance.profile.Homeland != Template.id)
			{
				Apply(GameManager.instance.gameConfig.FindHomelandById(GameManager.instance.profile.Homeland));
			}
			
			Destroy(gameObject);	
		}
	}

	private void Apply(com.torvinex.panda.proto.HomelandTemplate t)
	{
		if(WorldView.current)
		{
			TileWorldBackground background = WorldView.current.Background;

			if(background)
			{
				background.Setup(t);
			}
		}
	}

	public static HomelandConfirmPanel Create(com.torvinex.panda.proto.HomelandTemplate template)
	{
		HomelandConfirmPanel panel = RootUI.AddPanelToTopOfRoot("UI/HomelandConfirm", new PanelOptions(false){
			animateIn = false
		}).GetComponent<HomelandConfirmPanel>();

		// Assigned after the panel is added but before its Start runs, which reads this template.
		panel.Template = template;

		return panel;
	}

}
