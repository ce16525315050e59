// Stand-in for the Fabric audio middleware (Fabric.EventManager, EventAction): every posted event is accepted;
// nothing plays, and no event list is loaded.
using System.Collections.Generic;

namespace Fabric
{
	public enum EventAction
	{
		PauseSound,
		ResumeSound,
		ResumeInputStream,
		FadeToPause,
		SetSwitch
	}

	public class EventManager
	{
		private static EventManager instance;

		public List<string> _eventList = new List<string>();

		public static EventManager Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new EventManager();
				}
				return instance;
			}
		}

		public bool PostEvent(string eventName)
		{
			return true;
		}

		public bool PostEvent(string eventName, EventAction eventAction)
		{
			return true;
		}

		public bool PostEvent(string eventName, EventAction eventAction, object parameter)
		{
			return true;
		}
	}
}
