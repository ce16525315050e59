// Stands in for the game's server: the progress area's audit changes (perks bought with a skill point,
// a bigger map) kept in the player's state, and the option that gives new players a finished onboarding.
using System;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.panda.proto;

namespace Server
{
	public partial class Answers
	{
		/// <summary>New players start with every onboarding flag the config's triggers and prompts set (as after the game's tutorial).</summary>
		public bool NewPlayersOnboarded { get; set; }

		/// <summary>The flags the onboarding sets: every setflags of the config's triggers and prompts.</summary>
		public IEnumerable<int> OnboardingFlags()
		{
			IEnumerable<string> lists = config.triggers.Select(t => t.setflags).Concat(config.prompts.Select(t => t.setflags));
			return lists.Where(s => !string.IsNullOrEmpty(s)).SelectMany(s => s.Split(',')).Select(int.Parse).Where(f => f >= 0).Distinct();
		}

		partial void Progress()
		{
		}

		partial void ApplyProgress(Player p, BaseAuditChange change)
		{
			ProfileTO profile = p.profile;
			if (change.levelUp != null)
			{
				Console.WriteLine("levelUp to level " + profile.level + ", xp " + profile.xp);
			}
			if (change.SaveOnboardingFlags != null)
			{
				Console.WriteLine("onboarding flags " + string.Join(",", profile.onboardingFlags));
			}
			if (change.changeHomeland != null)
			{
				Console.WriteLine("changeHomeland " + profile.homeland);
			}
			if (change.gainPerk != null)
			{
				GainPerkAuditChange gain = change.gainPerk;
				// One skill point a perk level, for a level the config has (the client's GainPerkCommand and RequirementChecker).
				if (profile.skillPointsAvailable <= 0 || !config.personalPerkDiffs.Any(d => d.type == gain.perkType && d.level == gain.level))
				{
					Console.WriteLine("refused gainPerk " + gain.perkType + ":" + gain.level + " with " + profile.skillPointsAvailable + " skill points");
					return;
				}
				p.state.personalPerks.RemoveAll(x => x.type == gain.perkType);
				p.state.personalPerks.Add(new PersonalPerkTO { type = gain.perkType, level = gain.level });
				profile.skillPointsAvailable--;
				profile.skillPointsSpent++;
				Console.WriteLine("gainPerk " + gain.perkType + ":" + gain.level + ", skill points " + profile.skillPointsAvailable + " left");
			}
			if (change.upgradeCanvasSize != null)
			{
				CanvasSizeTemplate size = config.canvasSizes.Find(c => c.id == change.upgradeCanvasSize.canvasSizeTemplateId);
				CanvasSizeTemplate current = config.canvasSizes.Find(c => c.id == profile.canvasSize);
				if (size != null && size.level > (current == null ? 0 : current.level))
				{
					profile.canvasSize = size.id;
					Console.WriteLine("upgradeCanvasSize " + size.id + " (" + size.width + "x" + size.height + ")");
				}
			}
		}

		/// <summary>A new player's onboarding flags, when the server is told new players have done it.</summary>
		private void Onboard(Player p)
		{
			if (NewPlayersOnboarded)
			{
				p.profile.onboardingFlags.AddRange(OnboardingFlags().Except(p.profile.onboardingFlags));
			}
		}
	}
}
