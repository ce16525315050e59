/*
 * Builds and dresses one world-map node for a contest, then routes taps on it. SetupForContest
 * stores the helper that the tap handlers rely on later, so it has to run first. It places the
 * node and picks icon, background and timer sprite names from the player's contest result. With a
 * result it shows a generated clan flag; without one it hides the flag and adds a "Locked" or
 * "Next" suffix depending on the pre-event phase. OnDestroy hands the flag texture back to its
 * pool.
 */
using com.torvinex.panda.proto;
using UnityEngine;

public class MapContestNodeView : MonoBehaviour
{
	public tk2dSprite IconSprite;
	public tk2dSprite BgSprite;
	public tk2dSprite TimeSprite;
	public GameObject FlagHolder;
	public tk2dSprite FlagPlaceholder;

	private RenderTexture GeneratedFlag;
	private ContestHelper helper;

	public void SetupForContest(ContestHelper helper, Transform parent)
	{
		this.helper = helper;
		// The game object takes the contest template id as its name.
		name = helper.template.id;
		transform.parent = parent;

		// The node is moved only when the template gives a map position, and its existing z is
		// kept.
		if (!string.IsNullOrEmpty(helper.template.mapNodePosition))
		{
			Vector2 position = helper.GetContestMapLocation();
			transform.localPosition = new Vector3(position.x, position.y, transform.localPosition.z);
		}

		// always make same size
		transform.localScale = Vector3.one / transform.localScale.x;

		// get icon and background
		string iconSpriteName = helper.template.mapNodeIcon;
		// These defaults are overwritten per branch below: "NodeUp" with a result, "NodeGrey"
		// before the event, and "NodeGold" otherwise.
		string bgSpriteName = "NodeGold";
		string timeSpriteName = "IconTimer";

		// for pre-event show greyed map node
		ContestResultTO result = helper.GetContestResult(GameManager.instance.profile);
		if (result != null)
		{
			bgSpriteName = "NodeUp";
			FlagHolder.SetActive(true);
			FlagSettings flag = new FlagSettings(result.flag);
			// The texture is kept in a field so that OnDestroy can return it to RenderTexturePool.
			GeneratedFlag = ClanFlagTextureGenerator.GenerateForClan(flag, 64);

			if (GeneratedFlag)
			{
				tk2dSpriteCollectionSize collecsize = tk2dSpriteCollectionSize.Explicit(1f, 138f);
				// The sprite covers the whole texture, and its anchor is the texture centre, for
				// example (32, 32) for a 64-pixel flag.
				Rect uvrect = new Rect(0f, 0f, GeneratedFlag.width, GeneratedFlag.height);
				GameObject spriteGO = tk2dSprite.CreateFromTexture(GeneratedFlag, collecsize,
				                                                   uvrect, new Vector2(GeneratedFlag.width*0.5f, GeneratedFlag.height*0.5f));
				if (spriteGO) {
					spriteGO.name = "flag";
					// The generated flag takes the placeholder's slot by copying its parent and
					// local position, rotation and scale, and the placeholder is hidden.
					FlagPlaceholder.gameObject.SetActive(false);
					tk2dSprite flagSprite = spriteGO.GetComponent<tk2dSprite>();
					flagSprite.transform.parent = FlagPlaceholder.transform.parent;
					flagSprite.transform.localPosition = FlagPlaceholder.transform.localPosition;
					flagSprite.transform.localRotation = FlagPlaceholder.transform.localRotation;
					flagSprite.transform.localScale = FlagPlaceholder.transform.localScale;
				}
			}
		}
		else
		{
			if (FlagHolder) {
			FlagHolder.SetActive(false);
			}
			if (FlagPlaceholder) {
			FlagPlaceholder.gameObject.SetActive(false);
			}
			if (helper.IsInPreEventPhase())
			{
				bgSpriteName = "NodeGrey";
				// An icon named "X" becomes "XLocked" here, or "XNext" in the branch below.
				iconSpriteName = iconSpriteName + "Locked";
				timeSpriteName = timeSpriteName + "Locked";
			}
			else
			{
				iconSpriteName += "Next";
				timeSpriteName += "Next";
			}
		}

		SetSprite(IconSprite, iconSpriteName);
		SetSprite(BgSprite, bgSpriteName);
		SetSprite(TimeSprite, timeSpriteName);
	}

	private void SetSprite(tk2dSprite sprite, string name)
	{
		if (sprite)
		{
			// A negative id means that name is not in the sprite's collection, so the whole sprite
			// object is hidden instead.
			int spriteID = sprite.GetSpriteIdByName(name);
			if (spriteID >= 0)
			{
				sprite.SetSprite(spriteID);
			}
			else
			{
				sprite.gameObject.SetActive(false);
			}
		}
	}

	public void OnFlagMouseDown()
	{
		// open clan details if this is a post-event map node and we have a clan
		ContestResultTO result = helper.GetContestResult(GameManager.instance.profile);
		// Clan details open only when a result exists and carries a clan id.
		if (result != null && !string.IsNullOrEmpty(result.clanId))
		{
			Clan clan = ClanHandler.GetInstance().FindOrCreateClan(result.clanId, result.clanName);
			ClanDetails.AddToRootUIWithClan(clan, ClanJoinType.Contest);
		}
	}

	public void OnMouseUpAsButton()
	{
		// Taps that land on UI are ignored.
		if (RootUI.IsTouchHittingUI())
		{
			return;
		}

		// The result is fetched again on every tap and picks one of three actions: the
		// post-contest popup, the pre-contest popup, or the contest leaderboard.
		ContestResultTO result = helper.GetContestResult(GameManager.instance.profile);
		if (result != null)
		{
			helper.ShowPostContestPopup(result);
		}
		else if (helper.IsInPreEventPhase())
		{
			helper.ShowPreContestPopup();
		}
		else
		{
			LeaderboardPanel.Show(null, LeaderboardSelection.Contest);
		}
	}

	public void OnDestroy()
	{
		if (GeneratedFlag) {
			RenderTexturePool.Release(GeneratedFlag);
		}
	}

	public static MapContestNodeView Create()
	{
		// The caller still has to call SetupForContest on the returned view.
		var prefab = ResourcesCache.Load("World Map/MapContestNodeView");
		var gameObject = Instantiate(prefab) as GameObject;
		return gameObject.GetComponent<MapContestNodeView>();
	}
}
