// Stand-in for OpenIAB (OnePF.Options, OnePF.OptionsVerifyMode): the settings the game passes to OpenIAB.init.
using System.Collections.Generic;

namespace OnePF
{
	public enum OptionsVerifyMode
	{
		VERIFY_EVERYTHING
	}

	public class Options
	{
		public int checkInventoryTimeoutMs;
		public int discoveryTimeoutMs;
		public bool checkInventory;
		public OptionsVerifyMode verifyMode;
		public string[] prefferedStoreNames;
		public Dictionary<string, string> storeKeys;
	}
}
