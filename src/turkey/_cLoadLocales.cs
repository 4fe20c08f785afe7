/*
 * Loads the fonts table and then the locales table into dLocalizer. Each file is downloaded from
 * dProfile.localesUrl; on success it is parsed and cached in PlayerPrefs. On failure the cached
 * copy is parsed if there is one, followed by the bundled resource named like the file.
 * makeDataGrid reads the enc field, so enc is set before every parse, and the command releases
 * itself only after both tables are handled.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Linq;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.framework.api;


namespace turkey
{
	public class _cLoadLocales : _cCoBase
	{
		
		/// <summary>
		/// Downloaded and cached text is decoded as UTF-16 (Encoding.Unicode), and bundled
		/// resources as UTF-8.
		/// </summary>
		Encoding enc = Encoding.Unicode;

		[Inject] public _dLocalizer dLocalizer {get;set;}
		[Inject] public _sLocaleChanged sLocaleChanged {get;set;}
		[Inject] public _dProfile dProfile {get;set;}
		
		#region Routines
		protected override IEnumerator routine()
		{
			yield return coManager.StartCoroutine(loadLocales());
		}
		#endregion Routines
		
		private List<List<string>> makeDataGrid(byte[] bytes)
		{
			var dataGrid = new List<List<string>>();
			string text = enc.GetString(bytes);
			var reader = new StringReader(text);
			while (true)
			{
				var line = reader.ReadLine();
				if (line == null) break;
				// Splits on every comma with no quoting, so a cell cannot contain a comma; an
				// empty line becomes a one-cell row.
				var values = line.Split(',');
				var row = new List<string>();
				foreach (var v in values)
				{
					row.Add(v);
				}

				dataGrid.Add(row);
			}

			return dataGrid;
		}
		
		private System.Collections.Generic.Dictionary<string , string[]> parseData(List<List<string>> dataGrid)
		{
			var locales = new List<ELocale>();
			System.Collections.Generic.Dictionary<string , string[]> dict = new System.Collections.Generic.Dictionary<string , string[]>();

			// Each header cell after the first must name an ELocale member exactly, or Enum.Parse
			// throws.
			for (int i = 1; i < dataGrid[0].Count; i++)
			{
				var ls = dataGrid[0][i];
				ELocale l = (ELocale)System.Enum.Parse( typeof(ELocale), ls);
				locales.Add(l);
			}
			
			for (int j = 1; j < dataGrid.Count; j++)
			{
				// Rows with fewer than two cells or with an empty key are skipped, and a repeated
				// key makes Dictionary.Add throw.
				if (dataGrid[j].Count > 1)
				{
					if (dataGrid[j][0] != string.Empty)
					{
						var key = dataGrid[j][0];
						string[] value = new string[2];
						for (int i = 1; i < dataGrid[j].Count; i++)
						{
							// Each cell lands at the index of its column's locale: with header
							// key,X,Y, the row k,a,b puts a at value[(int)X] and b at
							// value[(int)Y]. The array has two slots.
							value[(int)locales[i-1]] = dataGrid[j][i];
						}
						dict.Add(key, value);
					}
				}
			}

			return dict;
		}
		
		private void parseLocales(byte[] bytes)
		{
			List<List<string>> dataGrid = makeDataGrid(bytes);
			System.Collections.Generic.Dictionary<string , string[]> dict = parseData(dataGrid);			
			dLocalizer.setData(dict);
			// The data is set before the current locale, and sLocaleChanged is dispatched last so
			// listeners see both.
			dLocalizer.setCurrentLocale(dProfile.defaultLocale);
			sLocaleChanged.Dispatch();
		}
		
		private void parseFonts(byte[] bytes)
		{
			List<List<string>> dataGrid = makeDataGrid(bytes);
			System.Collections.Generic.Dictionary<string , string[]> dict =	parseData(dataGrid);			
			dLocalizer.setFonts(dict);
		}
		
		protected IEnumerator loadLocales()
		{
			string path = dProfile.localesUrl + dProfile.fontsFile;
			WWW locs = new WWW(path);
			
			while (!locs.isDone)
			{
				yield return null;
			}
			
			if (locs.error == null)
			{
				enc = System.Text.Encoding.Unicode;
				parseFonts(locs.bytes);
				// The cache holds the bytes turned back into a string with the same UTF-16
				// encoding; the fallback reverses this with GetBytes.
				ut_Prefs.setString(EPersistentId.fonts, enc.GetString(locs.bytes));
				locs.Dispose();
			}
			else
			{
				if(ut_Prefs.hasKey(EPersistentId.fonts))
				{
					enc = System.Text.Encoding.Unicode;
					string fonts = ut_Prefs.getString(EPersistentId.fonts);
					parseFonts(enc.GetBytes(fonts));
					ut_Logger.Log("Loaded fonts from prefs");
				}
				
				enc = System.Text.Encoding.UTF8;
				// Resources.Load takes a path without an extension, so everything from the first
				// dot on is dropped: a.csv becomes a.
				var fn = dProfile.fontsFile.Split(new char[]{'.'})[0];
				var ta = Resources.Load(fn) as TextAsset;
				parseFonts(ta.bytes);
				locs.Dispose();
			}

			path = dProfile.localesUrl + dProfile.localesFile;
			locs = new WWW(path);
			
			while (!locs.isDone)
			{
				yield return null;
			}
			
			if (locs.error == null)
			{
				enc = System.Text.Encoding.Unicode;
				parseLocales(locs.bytes);
				ut_Prefs.setString(EPersistentId.locales, enc.GetString(locs.bytes));
				locs.Dispose();
			}
			else
			{
				if(ut_Prefs.hasKey(EPersistentId.locales))
				{
					enc = System.Text.Encoding.Unicode;
					string locales = ut_Prefs.getString(EPersistentId.locales);
					parseLocales(enc.GetBytes(locales));
					ut_Logger.Log("Loaded locales from prefs");
				}
				
				enc = System.Text.Encoding.UTF8;
				var fn = dProfile.localesFile.Split(new char[]{'.'})[0];
				var ta = Resources.Load(fn) as TextAsset;
				parseLocales(ta.bytes);
				locs.Dispose();
			}
			this.Release();
			yield break;
		}
	}
}
