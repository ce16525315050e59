using UnityEngine;

namespace tk2dRuntime
{
		/// <summary>
		/// Implement this interface to get notified when a sprite collection is forcibly rebuilt.
		/// </summary>
		public interface ISpriteCollectionForceBuild
		{
				/// <summary>
				/// Does this component use this sprite collection?
				/// </summary>
				bool UsesSpriteCollection (tk2dSpriteCollectionData spriteCollection);

				/// <summary>
				/// Called when SpriteCollection is forcibly rebuilt
				/// </summary>
				void ForceBuild ();
		}
}
