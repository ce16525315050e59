// Stand-in for the Swrve analytics SDK for Unity (SwrveComponent): events are formatted with the SDK's own event
// templates (src/Swrve) and kept in memory; nothing is sent or written to disk. Compiled into Game.csproj,
// since it builds on those templates and on Swrve.SwrveAppStore, which sit in the game.
using System;
using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json;
using Swrve;
using UnityEngine;

public class SwrveComponent : MonoBehaviour
{
	public bool InitialiseOnStart;
	public bool AutomaticallySendMacAddressMD5;
	public string AppVersion;
	public int GameId;
	public string UserId;

	private string apiKey;
	private SwrveAppStore appStore;
	private readonly List<string> eventQueue = new List<string>();

	public void Init(int gameId, string apiKey, string userId, SwrveAppStore appStore)
	{
		GameId = gameId;
		this.apiKey = apiKey;
		UserId = userId;
		this.appStore = appStore;
	}

	public void SessionStart()
	{
		QueueEvent(SessionStartEvent.FormatString, Now());
	}

	public void SessionEnd()
	{
		QueueEvent(SessionEndEvent.FormatString, Now());
	}

	public void NamedEvent(string name, Dictionary<string, string> payload)
	{
		if (payload == null || payload.Count == 0)
		{
			QueueEvent(Swrve.NamedEvent.NoPayloadFormatString, Now(), Escape(name));
		}
		else
		{
			QueueEvent(Swrve.NamedEvent.FormatString, Now(), Escape(name), JsonConvert.SerializeObject(payload));
		}
	}

	public void UserUpdate(Dictionary<string, string> attributes)
	{
		QueueEvent(UserUpdateEvent.FormatString, Now(), JsonConvert.SerializeObject(attributes));
	}

	public void Purchase(string item, string currency, int cost, int quantity)
	{
		QueueEvent(PurchaseEvent.FormatString, Now(), Escape(item), Escape(currency), cost, quantity);
	}

	public void CurrencyGiven(string givenCurrency, double givenAmount)
	{
		QueueEvent(CurrencyGivenEvent.FormatString, Now(), Escape(givenCurrency), givenAmount);
	}

	public void BuyIn(string rewardCurrency, int rewardAmount, double localCost, string localCurrency, string paymentProvider)
	{
		QueueEvent(BuyInEvent.FormatString, Now(), Escape(paymentProvider), Escape(rewardCurrency), Escape(localCurrency), rewardAmount, localCost);
	}

	/// <summary>Nothing is sent: the events stay queued in memory.</summary>
	public void SendQueuedEvents()
	{
	}

	/// <summary>Nothing is written: the events stay queued in memory.</summary>
	public void FlushToDisk(bool saveOnlyIfNew)
	{
	}

	private void QueueEvent(string format, params object[] values)
	{
		lock (eventQueue)
		{
			eventQueue.Add(string.Format(CultureInfo.InvariantCulture, format, values));
		}
	}

	private static long Now()
	{
		return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
	}

	private static string Escape(string value)
	{
		return value == null ? string.Empty : value.Replace("\\", "\\\\").Replace("\"", "\\\"");
	}
}
