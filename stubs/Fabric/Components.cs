// Stand-in for the Fabric audio middleware (Fabric.AudioComponent, RandomComponent, SequenceComponent): the sound
// containers in an audio prefab; they hold what they are given and play nothing.
using System.Collections.Generic;
using UnityEngine;

namespace Fabric
{
	public class AudioComponent : MonoBehaviour
	{
	}

	public class RandomComponent : MonoBehaviour
	{
		private readonly List<Component> components = new List<Component>();

		public void AddComponent(Component component)
		{
			components.Add(component);
		}
	}

	public class SequenceComponent : MonoBehaviour
	{
		public Component[] _playlist = new Component[0];
	}
}
