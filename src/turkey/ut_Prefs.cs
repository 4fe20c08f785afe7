/*
 * Static wrappers over PlayerPrefs keyed by the enum member's name, so renaming an EPersistentId
 * member leaves earlier values under the old key.
 */
using UnityEngine;

namespace turkey
{
	public class ut_Prefs 
	{
		public static string getString(EPersistentId id)
		{
			return PlayerPrefs.GetString(id.ToString());
		}
		
		public static void setString(EPersistentId id, string s)
		{
			PlayerPrefs.SetString(id.ToString(), s);
		}
		
		public static bool hasKey(EPersistentId id)
		{
			return PlayerPrefs.HasKey(id.ToString());
		}
	}
}
