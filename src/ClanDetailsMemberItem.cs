/*
 * Fills one row of a clan member list from a ClanMember: name, honour, role title, rank, donated
 * troops, an optional XP level and skill points. It also points the info button at the member's
 * clan and clide. Skill points appear only when the alliance leaderboard skill points feature is
 * on; otherwise the label and both sprites are hidden.
 */
using UnityEngine;

public class ClanDetailsMemberItem : MonoBehaviour 
{
	public UILabel lblName;
	public UILabel honour;
	public UILabel clanTitle;
	public PlayerLevelSymbol level;
	public UILabel dontedTroops;
	public UILabel rank;
	public UILabel skillPoints;
	public UISprite skillPointsSprite;
	public UISprite skillPointsGreySprite;
	public ClanMemberContextClosed callback;
	
	public MoreInfoButtonSymbol button;
	
	public void Populate (int rank, ClanMember member, Clan clan, ClanMemberContextClosed callback) 
	{
        this.callback = callback;
		string title = member.GetClanRoleName();

		this.lblName.text = member.username;
        this.honour.text = member.honourPoints.ToString();
		this.clanTitle.text = title.ToString();
		this.rank.text = rank.ToString();
		this.dontedTroops.text = member.troopsDonated.ToString();
		SkillPoints(member);

		if (this.level != null)
		{
			this.level.SetXpLevel(member.level);
		}

		// The rank is padded to seven digits so that name order matches rank order, e.g. rank 12
		// gives "item0000012".
		this.transform.name = "item" + rank.ToString("0000000");
		
		button.SetClan(clan);
		button.SetClide(member.clide);
		
		button.popupHandle.leftAligned = true;
	}

	private void SkillPoints(ClanMember member)
	{
		if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.AllianceLeaderboardSkillPoints))
		{
			int sp = member.skillPoints;
			// A zero count leaves the label empty; SkillPointsSprite shows the grey sprite for
			// that case instead.
			string skillPointString = (sp == 0) ? string.Empty : sp.ToString();
			skillPoints.text = skillPointString;

			SkillPointsSprite(sp);
		}
		else
		{
			skillPointsSprite.gameObject.SetActive(false);			
			skillPointsGreySprite.gameObject.SetActive(false);
			skillPoints.gameObject.SetActive(false);
		}
	}

	private void SkillPointsSprite(int skillPoints)
	{
		bool hasSkillPoints = skillPoints > 0;
		skillPointsSprite.gameObject.SetActive(hasSkillPoints);
		skillPointsGreySprite.gameObject.SetActive(!hasSkillPoints);
	}
	
	public void SetListIndex(int index)
	{
		// Rows without a CellBackgroundAlternater keep their background unchanged.
		CellBackgroundAlternater cellBackgroundAlternator = this.GetComponent<CellBackgroundAlternater>();
		if (cellBackgroundAlternator)
		{
			cellBackgroundAlternator.SetListIndex(index);
		}
	}
}
