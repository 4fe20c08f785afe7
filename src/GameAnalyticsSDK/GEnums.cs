/*
 * Platform identifiers for the analytics SDK; only GAPlatform has None.
 */
namespace GameAnalyticsSDK
{
	#region Enums
		
		public enum GAPlatform
		{
			None,
			iOS,
			Android
		}
		public enum GAPlatformSignUp
		{
			iOS,
			Android
		}
	#endregion
}
