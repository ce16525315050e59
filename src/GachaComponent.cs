/*
 * Lets a building claim a gacha and tracks when the next claim is due. The constructor keeps the
 * template only if it is active at that moment. The first Update that has a template subscribes to
 * the profile's claim event and computes the last and next claim times, and Destroy unsubscribes.
 * Claim blocks repeat requests with claimingGacha, updates the profile's claim time, recomputes
 * the times and sends a GachaClaimCommand. Its success or failure handler clears the flag.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;

public class GachaComponent : TileEntityComponent {
	public TileEntity parentEntity;

	private GachaClaimComponent gachaClaimComponent;
	private bool setInitialClaimTime;
	public DateTime lastClaimTime;
	public DateTime nextClaimTime;
    private GachaTemplate gachaTemplate;
    private bool claimingGacha;

	/*----------------------------------------------------------------*/
	#region construction
	/*----------------------------------------------------------------*/
	public GachaComponent(string gachaId) {
		// Null when the id is unknown or inactive at construction; Claim then only logs a warning,
		// and Update never computes claim times.
		gachaTemplate = GetGachaById(gachaId);
	}

	public static GachaTemplate GetGachaById(string gachaId) {
		foreach(GachaTemplate gacha in GameManager.instance.gameConfig.gachas) {
			if(gacha.id == gachaId && IsGachaTemplateActive(gacha)) {
				return gacha;
			}
		}
		return null;
	}

	private static bool IsGachaTemplateActive(GachaTemplate gacha) {
        bool result = false;
        if (gacha != null) {
            long currentTime = ServerTime.GetInstance().GetCurrentTimeLong();
            // Start is inclusive and end exclusive, both compared with the server's current time.
            result = currentTime >= gacha.startTimeMs && currentTime < gacha.endTimeMs;
        }
        return result;
    }

	/*----------------------------------------------------------------*/
	public override void Init() {
	}

	/*----------------------------------------------------------------*/
	public override void Update(float timeDelta) {
		// Deferred to the first Update and run only once; the flag stops repeated event
		// subscriptions.
		if(!setInitialClaimTime && gachaTemplate != null) {
			var profile = GameManager.instance.profile;

			if(profile != null) {
				profile.OnGachaClaimedChanged += OnGachaClaimed;
			}

			CalculateClaimTimes();

			setInitialClaimTime = true;
		}
	}

	/*----------------------------------------------------------------*/
	public override void Destroy() {
		UserProfile profile = GameManager.instance.profile;

		if(profile != null) {
			profile.OnGachaClaimedChanged -= OnGachaClaimed;
		}
	}

	#endregion

	/*----------------------------------------------------------------*/
	#region messages
	/*----------------------------------------------------------------*/
	public override void HandleMessage(TileEntityMessageType msg, object payload) {
	}

	#endregion

	/*----------------------------------------------------------------*/
	#region object pool
	/*----------------------------------------------------------------*/
	public override void PopulateComponentsForGameObject(GameObject gameObject, TileWorldMode mode) {
		base.PopulateComponentsForGameObject(gameObject, mode);

		if(mode == TileWorldMode.Canvas) {
			// Only canvas mode gets a claim UI component; elsewhere it stays null and
			// OnGachaClaimed only invalidates notifications.
			gachaClaimComponent = gameObject.AddComponent<GachaClaimComponent>();
			gachaClaimComponent.owner = this;
		}
	}

	#endregion

	/*----------------------------------------------------------------*/
	#region public methods
	public void Claim() {
        if (!claimingGacha) {
            if (HasActiveGacha()) {
                // Set before sending, so a second Claim, or CanClaim, is refused until a handler
                // clears it.
                claimingGacha = true;
			var profile = GameManager.instance.profile;

			if(profile != null && gachaTemplate != null) {
				profile.UpdateGachaClaimTime(gachaTemplate.id);
            }
			// Recomputed right after the profile update, before the server answers.
			CalculateClaimTimes();

                GachaClaimCommand command = new GachaClaimCommand(gachaTemplate.id);
			command.onSuccess = onClaimGachaSuccess;
			command.onError = onClaimGachaFailure;
			command.execute();
            }
            else {
			Logger.WarnCh("Gacha", "Not allowing gacha claim as it is no longer active.");
            }
		}
	}

	public bool CanClaim() {
		// parentEntity is a public field that this class never assigns, so it must be set before
		// CanClaim is called.
		return parentEntity.State != TileEntityStateType.TileEntityState_Underconstruction && !claimingGacha && HasActiveGacha();
	}

	private bool HasActiveGacha() {
		return gachaTemplate != null && IsGachaTemplateActive(gachaTemplate);
	}

	public GachaTemplate GetGacha() {
		return gachaTemplate;
	}

	#endregion

	/*----------------------------------------------------------------*/
	#region rpc result methods
	private void onClaimGachaSuccess(BaseResp response) {
		RespClaimGacha msg = response.respClaimGacha;

		var profile = GameManager.instance.profile;

		if(profile != null && gachaTemplate != null) {
			profile.UpdateGachaClaimPrize(gachaTemplate.id, msg.gachaRewardTemplateId);
        }

		foreach(GachaRewardTemplate prize in GameManager.instance.gameConfig.gachaRewards) {
			// The first reward matching both this gacha and the returned reward id is tracked and
			// shown; if none matches, nothing is shown, but the flag is still cleared.
			if(prize.gachaId == gachaTemplate.id && (prize.id == msg.gachaRewardTemplateId)) {
				//Analytics tracking, note this is not ideal, we should be sending this from the server - but not enough info on the server right now.
				Dictionary<string, object> data = new Dictionary<string, object>();
				data["item_id"] = prize.gachaId + "_" + prize.rewardObject;
				data["quantity"] = prize.rewardQuantity;
				Analytics.TrackEvent("PrizeCollect", data);

				GachaPrizePanel.AddToRootUI(gachaTemplate, prize);
				break;
			}
		}
        claimingGacha = false;
    }

	private void onClaimGachaFailure(BaseResp response) {
		// revert the locally saved nextGachaClaimTime back to what it was prior to the invalid claim
		nextClaimTime = lastClaimTime;

		Logger.Error(response.status, "Gacha Claim Failed: " + response.errorMessage);
        claimingGacha = false;
    }

	private DateTime GetLastClaimTime(string gachaId) {
		DateTime lastClaimTime = ServerTime.GetInstance().GetCurrentTime();

		if(gachaTemplate != null) {
			GachaClaimDetails claimDetails = GameManager.instance.profile.GetGachaClaimDetailsForId(gachaTemplate.id);
			if(claimDetails != null) {
				lastClaimTime = DateUtils.UnixTimeStampToDateTime(claimDetails.GetLastClaimedTime());
			}
			else {
				// With no stored record the last claim is put one recharge period back, so the
				// next claim time is now: rechargeTimeSeconds 3600 gives now minus one hour.
				lastClaimTime = lastClaimTime.AddSeconds(-gachaTemplate.rechargeTimeSeconds);
			}
		}				

		return lastClaimTime;
	}

	private void OnGachaClaimed(string gachaId) {
		// The profile event fires for any gacha id, so only this component's id is handled.
		if(!string.IsNullOrEmpty(gachaId) && gachaTemplate != null && gachaTemplate.id == gachaId) {
			if(gachaClaimComponent != null) {
				gachaClaimComponent.OnGachaClaimed();
			}

			Notifications.Invalidate();
		}
	}

	private void CalculateClaimTimes() {
		lastClaimTime = GetLastClaimTime(gachaTemplate.id);
		// Needs a non-null template; the next claim is the last claim plus the recharge time.
		nextClaimTime = lastClaimTime.AddSeconds(gachaTemplate.rechargeTimeSeconds);
    }

	public TimeSpan GetRemainingTimeUntilCollect() {
		return nextClaimTime.Subtract(ServerTime.GetInstance().GetCurrentTime());
	}

	public TimeSpan GetRemainingTimeUntilExpires() {
		TimeSpan remainingTime = TimeSpan.Zero;
		if (gachaTemplate != null){
			remainingTime = (DateUtils.UnixTimeStampToDateTime(gachaTemplate.endTimeMs)).Subtract(ServerTime.GetInstance().GetCurrentTime());
		}
		return remainingTime;
	}
	
	public bool HaveTimeToClaimBeforeExpires() {
		// If the remaining time Until the Gacha expires is less that the 
		// remaining time till you can collect, then you don't have time to collect
		// That Gacha before it expires
		TimeSpan claimTime = GetRemainingTimeUntilCollect();
		TimeSpan expiryTime = GetRemainingTimeUntilExpires();
		return claimTime < expiryTime;
	}

	#endregion
}
