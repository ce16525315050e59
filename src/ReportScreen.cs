using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Asks what is offensive about a clan (its name or description) or a player (their name or, when a
/// chat message was picked, that message) and reports it to customer service (ReportCommand).
/// </summary>
public class ReportScreen : GameUiPanel
{
	public UILabel TitleLabel;
	/// <summary>
	/// The clan's description, or the player's chat message; hidden for a player with no message.
	/// </summary>
	public SimpleButtonSymbol DetailButton;

	private string reporteeClide;
	private string reporteeName;
	private bool isClan;
	private long chatTimestamp;

	public static ReportScreen Show(string clide, string name, bool isClan, long chatTimestamp = -1L)
	{
		ReportScreen screen = RootUI.AddPanelToTopOfRoot("UI/ReportScreen") as ReportScreen;
		screen.reporteeClide = clide;
		screen.reporteeName = name;
		screen.isClan = isClan;
		screen.chatTimestamp = chatTimestamp;
		screen.Populate();
		return screen;
	}

	private void Populate()
	{
		if (TitleLabel != null)
		{
			TitleLabel.text = reporteeName;
		}
		if (DetailButton != null)
		{
			DetailButton.gameObject.SetActive(isClan || chatTimestamp >= 0);
		}
	}

	private string NameReason
	{
		get { return isClan ? ReportCommand.OFFENSIVE_CLAN_NAME : ReportCommand.OFFENSIVE_PLAYER_NAME; }
	}

	private string DetailReason
	{
		get { return isClan ? ReportCommand.OFFENSIVE_CLAN_DESC : ReportCommand.OFFENSIVE_PLAYER_CHAT; }
	}

	public void OnNameClicked()
	{
		Report(NameReason);
	}

	public void OnDetailClicked()
	{
		Report(DetailReason);
	}

	private void Report(string reason)
	{
		new ReportCommand(reporteeClide, reporteeName, isClan, reason, chatTimestamp).execute();
		Close();
	}

	public void Close()
	{
		if (this)
		{
			Destroy(gameObject);
		}
	}

	public void AndroidBackClicked()
	{
		Close();
	}
}
