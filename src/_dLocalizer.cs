using System.Collections.Generic;

/// <summary>
/// The locale texts and fonts by key, one entry per ELocale, and the locale shown.
/// </summary>
public class _dLocalizer
{
	private Dictionary<string, string[]> data = new Dictionary<string, string[]>();
	private Dictionary<string, string[]> fonts = new Dictionary<string, string[]>();
	private ELocale currentLocale;

	public void setData(Dictionary<string, string[]> data_)
	{
		data = data_;
	}

	public void setFonts(Dictionary<string, string[]> fonts_)
	{
		fonts = fonts_;
	}

	public void setCurrentLocale(ELocale locale)
	{
		currentLocale = locale;
	}

	/// <summary>
	/// The key itself when it has no text in the current locale.
	/// </summary>
	public string getText(string key)
	{
		string[] texts;
		if (data.TryGetValue(key, out texts) && !string.IsNullOrEmpty(texts[(int)currentLocale]))
		{
			return texts[(int)currentLocale];
		}
		return key;
	}
}
