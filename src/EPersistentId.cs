/// <summary>
/// Ids of persisted data sets from locales = 1 to gameSettings = 4.
/// </summary>
public enum EPersistentId
{
	_undefined=0,
	
	locales,
	fonts,
	
	profile,
	gameSettings,
	
	_total
}
