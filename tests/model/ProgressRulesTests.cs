// Progress rules against the project's game config: the onboarding triggers' conditions, levels from
// experience, the perk tree, perk effects and skill points.
using System.Collections.Generic;
using com.torvinex.panda.proto;
using Server;
using Xunit;

namespace Game.Tests.model
{
	public class ProgressRulesTests
	{
		private readonly GameConfig config;
		private readonly UserProfile profile = new UserProfile();

		public ProgressRulesTests()
		{
			GameManager.DestroyForTestsOnly();
			Logger.Init(new List<com.torvinex.logging.Loggable> { new UnityLogger() });
			config = new GameConfig(GameData.Config());
			GameManager.EnsureInit(config);
			GameManager.instance.profile = profile;
			// A navigation of its own: setting a context here only moves the context, it runs no trigger.
			GameManager.instance.navigation = new Navigation();
		}

		private string[] Met(StateContext context, string value, params string[] flags)
		{
			GameManager.instance.navigation.SetContext(context, value);
			profile.GetOnboardingFlags().Clear();
			profile.GetOnboardingFlags().AddRange(flags);
			return config.triggers.FindAll(t => GameManager.instance.Triggers.AreTriggerConditionsMet(t)).ConvertAll(t => t.id).ToArray();
		}

		[Fact]
		public void OnboardingStepsFollowTheirFlagsAndContexts()
		{
			Assert.Equal(new[] { "intro_welcome" }, Met(StateContext.canvas, null));
			Assert.Empty(Met(StateContext.canvas, null, "1"));
			// The intro's battle (node_1) shows the next step, which stays met with its own flags set.
			Assert.Empty(Met(StateContext.pvebattle, "node_1", "1"));
			GameManager.instance.activeWorld = new GameWorld(new WorldSetup(TileWorldMode.Battle)) { battleNode = (BattleNode)NodeTemplateHelper.CreateNode(config.GetNodeTemplate("node_1")) };
			Assert.Equal(new[] { "tut_firstbattle" }, Met(StateContext.pvebattle, "node_1", "1"));
			Assert.Equal(new[] { "tut_firstbattle" }, Met(StateContext.pvebattle, "node_1", "1", "102", "-1000"));
			GameManager.instance.activeWorld = null;
			Assert.Equal(new[] { "tut_tapcastle" }, Met(StateContext.canvas, null, "1", "102", "-1000"));
			Assert.Equal(new[] { "tut_taphomeland" }, Met(StateContext.editmode, "castle", "1", "102", "-1000"));
			Assert.Empty(Met(StateContext.editmode, "cannon", "1", "102", "-1000"));
			Assert.Equal(new[] { "tut_whatnext" }, Met(StateContext.homeland, null, "1", "102", "-1000"));
			// A later start has lost the session flag (-1000): the unfinished tour does not take over the home screen.
			Assert.Empty(Met(StateContext.canvas, null, "1", "102"));
			Assert.Empty(Met(StateContext.homeland, null, "1", "102", "-1000", "101"));
			// The flags the server gives an onboarded player are the game's own "skip tutorial" ones.
			Assert.Subset(new HashSet<int>(new[] { 1, 101, 102, 103, 104, 111, 112, 113, 114, 115, 116, 120, 121, 80, 81, 82, 90, 107, 105, 106 }), new HashSet<int>(new Answers().OnboardingFlags()));
			// Session flags above -1000 end with the session; -1000 and below, and saved flags, stay.
			profile.GetOnboardingFlags().AddRange(new[] { "-5", "-1000" });
			profile.ClearSessionFlags();
			Assert.False(profile.HasOnboardingFlag("-5"));
			Assert.True(profile.HasOnboardingFlag("-1000") && profile.HasOnboardingFlag("101"));
		}

		[Fact]
		public void ExperienceRaisesTheLevelOneStepAtATimeUpToTheLastConfiguredLevel()
		{
			UserXPLevel level = profile.Level;
			// Finishing the castle's level 2 (60 s) gives the whole square root of its build seconds: 7.
			int gain = XPGainConversions.GetXPGainForBuilding(config.getBuildingTemplate("BLD_castle_2"), config.getBuildingTemplate("BLD_castle_1"));
			Assert.Equal(7, gain);
			level.AddXP(4);
			Assert.False(level.CanLevelUp());
			level.AddXP(gain - 4);
			Assert.True(level.CanLevelUp());
			level.LevelUp();
			Assert.Equal(2, level.Level);
			Assert.Equal(2, level.XP);
			level.AddXP(27);
			Assert.False(level.CanLevelUp());
			level.AddXP(1000);
			level.LevelUp();
			Assert.Equal(3, level.Level);
			// Level 3 is the last configured: no more level-ups whatever the experience.
			Assert.False(level.CanLevelUp());
			level.LevelUp();
			Assert.Equal(3, level.Level);
		}

		[Fact]
		public void PerksNeedSkillPointsUnlockTiersAndChangeTheStatsTheyName()
		{
			PerkBranchDefinition branch = config.PerkTree.Branches[0];
			PersonalPerkRepository perks = config.personalPerks;
			Assert.Equal(new[] { "perk_cannonhp", "perk_wallhp" }, branch.Tiers[0].Perks.ConvertAll(p => p.Name).ToArray());
			Assert.True(branch.Tiers[1].IsLocked);

			// No skill point, no perk; one point pays for one perk level.
			Assert.False(RequirementChecker.CanSpendSkillPoints(profile, 1).success);
			profile.SkillPoints.SkillPointsAvailable = 2;
			Assert.True(RequirementChecker.CanSpendSkillPoints(profile, 1).success);
			Assert.False(RequirementChecker.CanSpendSkillPoints(profile, 3).success);

			BuildingTemplate cannon = config.getBuildingTemplate("DEF_cannon_1");
			Assert.Equal(cannon.HP, Hp(cannon));
			profile.PerkRepository.Add(perks.FindPerkByTypeAndLevel("perk_cannonhp", 1));
			Assert.Equal((int)System.Math.Round(cannon.HP * 1.1), Hp(cannon));
			// A higher level replaces the lower one of its type.
			profile.PerkRepository.RemovePerksByType("perk_cannonhp");
			profile.PerkRepository.Add(perks.FindPerkByTypeAndLevel("perk_cannonhp", 2));
			Assert.Equal((int)System.Math.Round(cannon.HP * 1.2), Hp(cannon));
			BuildingTemplate wall = config.getBuildingTemplate("DEF_wall_1");
			Assert.Equal(wall.HP, Hp(wall));
			// Two points spent in the branch open its second tier.
			Assert.False(branch.Tiers[1].IsLocked);
			Assert.Null(perks.FindPerkByTypeAndLevel("perk_cannonhp", 3));

			// A reset costs the base price and the price a spent point, and gives every point back.
			profile.SkillPoints.SkillPointsAvailable = 0;
			profile.SkillPoints.SkillPointsSpent = 2;
			Assert.Equal(10 + 2 * 10, PersonalPerkUtils.GetCostToResetAllPerks(profile).amount);
			profile.SkillPoints.ResetSkillPoints();
			Assert.Equal(2, profile.SkillPoints.SkillPointsAvailable);
			Assert.Equal(0, profile.SkillPoints.SkillPointsSpent);
			Assert.Equal(cannon.HP, Hp(cannon));
		}

		private int Hp(BuildingTemplate template)
		{
			EntityParameters parameters = EntityParameters.Create(template, null);
			parameters.PerkRepository = profile.PerkRepository;
			new PerkApplicator(profile.PerkRepository).ApplyPerksToParameters(parameters);
			return parameters.HP;
		}
	}
}
