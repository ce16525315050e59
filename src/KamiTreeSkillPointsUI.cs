/*
 * Displays the total skill points earned in a label, set through SetSKillPoints.
 */
using UnityEngine;

public class KamiTreeSkillPointsUI : MonoBehaviour
{
	public UILabel label;

	public void SetSKillPoints(UserSkillPoints skillPoints)
	{
		int totalSkillPoints = skillPoints.GetTotalEarnedSkillPoints();
		label.text = totalSkillPoints.ToString();
	}
}
