/*
 * Application startup, run as one coroutine. It binds analytics across contexts, waits for the
 * game settings, copies weapons, levels, survival, buffs and currency packs into their models,
 * loads the profile and the locales, fades, loads and unloads each pre-initialized form, opens the
 * main menu, starts sound and store services, fades again, and removes the startup form. Each
 * stage polls with yield return null until its condition holds, so the stages finish strictly in
 * order. At the end it lowers the global loading counter and releases the command.
 */
namespace turkey
{	
	using UnityEngine;
	using System.Collections;
	using System.Collections.Generic;
	using strange.extensions.command.impl;
	using strange.extensions.context.api;
	
	public class su_cStartUp : _cBlockingLoaderBase
	{
		[Inject] public _IContext context { get; set;	}
		[Inject(ContextKeys.CONTEXT_VIEW)] public GameObject contextView { get; set;	}
		[Inject] public _sFade sFade {get; set;	}
		[Inject] public _sLoadLocales sLoadLocales {get; set;	}
		[Inject] public _sLocaleChanged sLocaleChanged {get; set;	}
		[Inject] public _dProfile dProfile {get; set;	}
		[Inject] public _dLevelDescriptions dLevelDescriptions {get; set;	}
		[Inject] public _dSurvivalDescription dSurvivalDescription {get; set;	}
		[Inject] public _dWeaponDescriptions dWeaponDescriptions { get; set; }
		[Inject] public _dBuffDescriptions dBuffDescriptions {get; set;	}
		[Inject] public _sSetMusicVolume sSetMusicVolume {get; set;	}
		[Inject] public _sSetSoundFXVolume sSetSoundFXVolume {get; set;	}
		[Inject] public su_sInitSoomlaStore sInitSoomlaStore {get; set;	}		
		[Inject] public su_sInitSoomlaProfile sInitSoomlaProfile {get; set;	}
		[Inject] public su_sGASetup sGASetup {get; set;	}
	    [Inject] public _dCurrencyPackDescriptions dCurrencyPackDescriptions { get; set;	}

	    [Inject] public strange.extensions.injector.api.IInjectionBinder injectionBinder { get; set; }

		/// <summary>
		/// Set by LocaleChanged when the locale signal fires; the loop that waits for the locales
		/// polls it.
		/// </summary>
		private bool localesLoaded;
		
		protected override IEnumerator routine()
		{
			// Bound first and CrossContext, so commands in other contexts, such as mm_cStartUp and
			// slw_cStartUp, can inject IAnalytics.
			injectionBinder.Bind<IAnalytics>().ToValue(new ut_Analytics(dProfile)).CrossContext();

			// Wait until gl_GameManager has finished loading down the game settings
			while (!gl_GameManager.p_instance.loadedSettings)
			{
				yield return null;
			}

			dWeaponDescriptions.weapons = gl_GameManager.p_gameSettings.weapons;
			dLevelDescriptions.levels = gl_GameManager.p_gameSettings.levels;
		    dSurvivalDescription.desc = gl_GameManager.p_gameSettings.survival;
		    dBuffDescriptions.buffs = gl_GameManager.p_gameSettings.buffs;

		    dCurrencyPackDescriptions.packs = gl_GameManager.p_gameSettings.currencyPacks;

		    foreach (currency_pack_desc cpd in dCurrencyPackDescriptions.packs)
		    {
		        // The display price is the euro sign followed by the raw price, so a price of 2
		        // gives "€2".
		        cpd.MarketPriceAndCurrency = "€" + cpd.price;
		    }

            // Loads saved data into the injected profile; the volume dispatches later in this
            // routine read it.
            _dProfile.load( dProfile );
		    
			// The listener is attached before sLoadLocales is dispatched, so a locale change that
			// fires during that dispatch still sets localesLoaded.
			sLocaleChanged.AddListener(LocaleChanged);
			
			gl_GameManager.attachForm("startUp");
			sLoadLocales.Dispatch();
			
			while (!localesLoaded)
			{
				yield return null;
			}

			sFade.Dispatch(0.0f);
			// Waits the configured fadeTime so the fade to 0 can play before the scenes are
			// checked.
			yield return coManager.StartCoroutine(delay(gl_GameManager.p_gameSettings.fadeTime));

			// A su_vScenesCache must exist under the context view; the loop below polls its
			// loadingComplete flag.
			su_vScenesCache sc = contextView.GetComponentInChildren<su_vScenesCache>();
						
			while (!sc.loadingComplete)
			{								
				yield return null;
			}
									
			// Forms are handled one at a time: load, wait until getForm returns it, wait one more
			// frame, then unload.
			foreach (string ln in gl_GameManager.p_instance.preInitializedForms)
			{								
				gl_GameManager.loadForm(ln);

				while (gl_GameManager.getForm(ln) == null)
				{
					yield return null;
				}

				// Gives the loaded form one frame before it is unloaded.
				yield return null;

				gl_GameManager.unloadForm(ln);
			}

			sGASetup.Dispatch();
						
			gl_GameManager.loadForm("mainMenu");
			while (gl_GameManager.getForm("mainMenu") == null)
				yield return null;
									
			// The sound manager entity is created before the volume signals are dispatched, so it
			// exists when they fire.
			context.AddEntity(EEntityType.su_vSoundManager);
			sSetMusicVolume.Dispatch( dProfile.musicVolume );
			sSetSoundFXVolume.Dispatch( dProfile.soundFXVolume );
			sInitSoomlaStore.Dispatch();
			sInitSoomlaProfile.Dispatch();

			// Waits for the earlier fade to end, fades to 1, then waits again, so the startup form
			// is deactivated only after this fade is over.
			while( dGlobalState.fadeInProgress != EFade.none)
			{
				yield return null;
			}
			
			sFade.Dispatch(1.0f);						
			
			while( dGlobalState.fadeInProgress != EFade.none)
			{
				yield return null;
			}

			gl_GameManager.deactivateForm("startUp");
			
			// Detaching here means later locale changes no longer reach this command.
			sLocaleChanged.RemoveListener(LocaleChanged);			
			
			// Lowers the shared global loading counter to mark startup as done, then Release ends
			// the command.
			dGlobalState.loading--;
			Release();
		}
		
		private void LocaleChanged()
		{
			localesLoaded = true;
		}
	}
}
