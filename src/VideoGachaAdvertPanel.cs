/*
 * Shows a video gacha's prize list before its video plays. Create adds the prefab to the UI root
 * without blur, stores the gacha template, loads the reward symbol prefab and calls Populate.
 * Populate fetches the reward group from game config, sorts it, and adds one display per reward to
 * the grid. It then fills the title and details text using the number of rewards added. Continue
 * closes the panel and starts the video from a helper coroutine one frame later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using com.torvinex.panda.proto;



public class VideoGachaAdvertPanel : GameUiPanel
{
		public UILabel         TitleLabel;
		public UILabel         DetailsLabel;
		public DialogPaneSymbol Dialog;
		public UIGrid          Grid;
		public SimpleButtonSymbol  ContinueButton;
		
		public VideoGachaTemplate gacha;
		public GameObject RewardPrefab;

		public VideoGachaAdvertPanel()
		{

		}

		public void SetEntity(TileEntity entity)
		{

		}

		public static VideoGachaAdvertPanel Create(VideoGachaTemplate gachaTemplate)
		{

		VideoGachaAdvertPanel panel = CreateUsingTemplate(gachaTemplate, false);
		return panel;
		

		}

		private static VideoGachaAdvertPanel CreateUsingTemplate(VideoGachaTemplate gachaTemplate, bool useBlur) {
			var prefabPath = "UI/VideoGachaAdvertPanel";
		
			// open the panel
			GameUiPanel materialUi = RootUI.AddPanelToTopOfRoot(prefabPath, new PanelOptions(useBlur));
			// Null if the prefab lacks this component; then nothing is populated and null is
			// returned.
			VideoGachaAdvertPanel newPanel = materialUi.GetComponent<VideoGachaAdvertPanel>();

			if (newPanel != null) {
				newPanel.gacha = gachaTemplate;
				
				newPanel.RewardPrefab = Resources.Load("UI/Symbols/AllianceTournamentRewardSymbol") as GameObject;

				newPanel.Populate();
			}
			return newPanel;
		}
		
		public void Close()
		{
			if (this)
			{
				// Note this component's gameObject is used by GameUiManager to close/destroy the panel. Destroy if closed not through GameUiManager.
				UIUtils.Destroy(this.gameObject);
			}
		}

		public void ContinueClicked()
		{
			Close();

			// Runs on a helper object rather than this one, since Close destroys this panel's
			// GameObject.
			CoroutineHelperManager.GetCoroutineHelper().StartCoroutine(PlayVideo());
		}

		System.Collections.IEnumerator PlayVideo()
		{
			// Waits one frame so the video starts after the panel has closed.
			yield return null;
			GameManager.instance.videoGacha.PlayVideo();
		}
		
		public void Populate()
		{
			if (gacha != null)
			{
				List<GachaRewardTemplate> templateList = GameManager.instance.gameConfig.GetVideoGachaRewards(gacha.gachaRewardGroupId);
				// Sorted by ascending probabilityPoints, so rewards with the fewest points come
				// first.
				templateList.Sort(SortRewards);

				int rewardCount = 0;
				foreach (GachaRewardTemplate reward in templateList)
				{
					// Only rewards whose display was actually created are counted, so the text and
					// the grid centring match what is shown.
					if (AddReward(reward))
					rewardCount++;
				}

				if (TitleLabel != null)
				{
					 TitleLabel.text = Lang.GetString(gacha.nameKey);
				}

				if (DetailsLabel != null)
				{
					// prizecount supplies the number of rewards shown for use in the description
					// text.
					Dictionary<string, string> extras = new Dictionary<string, string>(){{"prizecount", rewardCount.ToString()}};
					DetailsLabel.text = Lang.GetString(gacha.descKey, extras);
				}

				if (Grid != null)
				{
					Grid.Reposition();
					Vector3 position = Grid.transform.localPosition;
					// Shifts the grid left by half its span to centre the rewards. For example, 4
					// rewards with cellWidth 100 move it 150 to the left, and a single reward
					// leaves it in place.
					position.x -= Grid.cellWidth * (rewardCount - 1) * 0.5f;
					Grid.transform.localPosition = position;
				}
				
			}
		}

		private int SortRewards(GachaRewardTemplate a, GachaRewardTemplate b)
		{
			int res = a.probabilityPoints.CompareTo(b.probabilityPoints);
			return res;
		}

		private bool AddReward(GachaRewardTemplate reward)
		{
			bool addReward = false;
			

			if (Grid != null) {
				GameObject prizeDisplayGo = NGUITools.AddChild(Grid.gameObject, RewardPrefab);

				if (prizeDisplayGo != null)
				{
					// Copies the gacha reward into a ContestRewardTemplate, the type the display
					// symbol accepts.
					ContestRewardTemplate template = new ContestRewardTemplate {
						id = reward.id,
						rewardDescKey = reward.rewardDescKey,
						rewardImage = reward.rewardImage,
						rewardNameKey = reward.rewardNameKey,
						rewardObject = reward.rewardObject,
						rewardType = reward.rewardType,
						rewardQuantity = reward.rewardQuantity,
						rewardTimeDays = reward.rewardTimeDays
					};
					

					GachaClaimDetails details = GameManager.instance.profile.GetGachaClaimDetailsForId(reward.gachaId);
					ContestRewardDisplaySymbol.RewardState state = ContestRewardDisplaySymbol.RewardState.CanWin;
					
					// Shown as already won only for win-once prizes the profile has claimed; with
					// no claim record, the reward stays winnable.
					if (reward.winOnce && details != null && details.HasClaimedPrize(reward.id))
					{
						state = ContestRewardDisplaySymbol.RewardState.AlreadyWon;
					}
					ContestRewardDisplaySymbol symbol = prizeDisplayGo.GetComponent<ContestRewardDisplaySymbol>();
					if (symbol != null)
					{
						symbol.SetReward(template, state);
						addReward = true;
					}
					else
					{
						// A child without the display symbol is removed and not counted.
						DestroyObject(prizeDisplayGo);
					}
				}
			}

			return addReward;
		}


		
}
