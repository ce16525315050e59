/*
 * Events client contract in which both fetches pick cache or network through DataSource and answer
 * through a callback with a ResponseStatus and either a list of events or one event.
 * IncrementEvent adds an unsigned step count to an event by id.
 */
using System;
using System.Collections.Generic;

namespace GooglePlayGames.BasicApi.Events
{
	public interface IEventsClient
	{
		void FetchAllEvents(GooglePlayGames.BasicApi.DataSource source, System.Action<GooglePlayGames.BasicApi.ResponseStatus, System.Collections.Generic.List<GooglePlayGames.BasicApi.Events.IEvent>> callback);

		void FetchEvent(GooglePlayGames.BasicApi.DataSource source, string eventId, System.Action<GooglePlayGames.BasicApi.ResponseStatus, GooglePlayGames.BasicApi.Events.IEvent> callback);

		void IncrementEvent(string eventId, uint stepsToIncrement);
	}
}
