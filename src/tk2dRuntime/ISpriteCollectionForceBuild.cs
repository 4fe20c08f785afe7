using UnityEngine;

namespace tk2dRuntime
{
	/// <summary>
	/// Editor scripts may inherit from this interface to provide code called when a sprite collection is needing to rebuild
	/// This happens when a sprite collection is reloaded.
	/// </summary>
	public interface ISpriteCollectionForceBuild
	{
		/// <summary>
		/// Used to determine if we should rebuild something when a sprite collection is modified.
		/// Returning true will call ForceBuild when a sprite collection is changed.
		/// </summary>
		bool UsesSpriteCollection(tk2dSpriteCollectionData spriteCollection);

		/// <summary>
		/// Called when a sprite collection is changed if UsesSpriteCollection returns true.
		/// </summary>
		void ForceBuild();
	}
}
