/// <summary>
/// Supported locales, en = 0 and ru = 1; _TOTAL, 2, is their count.
/// </summary>
public enum ELocale
{
	en = 0,
	ru,
	
	_TOTAL
}
