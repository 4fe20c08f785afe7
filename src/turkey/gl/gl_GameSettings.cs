using System;
using System.Collections.Generic;

namespace turkey.gl
{
	/// <summary>
	/// The game settings gl_GameManager reads from the gameSettings resource at start.
	/// </summary>
	[Serializable]
	public class gl_GameSettings
	{
		/// <summary>
		/// Ignores a saved profile and starts from the default one.
		/// </summary>
		public bool resetProfileOnStart;

		public ELocale defaultLocale;
		public string localesUrl;
		public string localesFile;
		public string fontsFile;

		public float fadeTime;
		public float guiFadeTime;

		public int continueGameCost;
		public int continueGameLives;
		public float continueGameDelay;

		public default_profile defaultProfile;

		public int collanderHPs;
		public int bucketHPs;
		public int auraHPs;
		public int reactiveSpeedAddition;

		/// <summary>
		/// One entry for every ETurkeyType, _undefined too: the turkey's animation table walks them all.
		/// </summary>
		public List<turkey_desc> turkeys;

		public List<weapon_desc> weapons;
		public List<buff_desc> buffs;
		public List<level_desc> levels;
		public survival_desc survival;
		public List<currency_pack_desc> currencyPacks;

		/// <summary>
		/// Entities every game adds after its paths.
		/// </summary>
		public List<EEntityType> mandatoryLevelEntities;
	}
}
