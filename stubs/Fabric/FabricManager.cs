// Stand-in for the Fabric audio middleware (Fabric.FabricManager): audio prefabs handed to it are taken and
// nothing plays.
using UnityEngine;

namespace Fabric
{
	public class FabricManager
	{
		private static FabricManager instance;

		public static FabricManager Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new FabricManager();
				}
				return instance;
			}
		}

		public void LoadAsset(GameObject asset, string targetPath)
		{
		}

		public void UnloadAsset(string name, bool destroy)
		{
		}
	}
}
