/*
 * Declares the application's signal types. Each is an empty Signal subclass, so it can be bound,
 * injected and dispatched as its own type. The generic ones hand a payload to their listeners: a
 * float for fades and volumes, a music or sound category, a GameObject alongside the sound
 * category, or the KeyCode that was pressed.
 */
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using strange.extensions.injector;
using DG.Tweening;
using UnityEngine.UI;

#region _signals_

public class _sStart : Signal { }

public class _sGameTick : Signal { }

public class _sGameUpdate : Signal { }

public class _sCloseWindow : Signal { }

public class _sEggsCountChanged : Signal { }

public class _sMarketPricesUpdated : Signal { }

public class _sFade : Signal<float> { }

public class _sFadeComplete : Signal { }

public class _sGUIFade : Signal { }

public class _sGUIFadeTo : Signal<float> { }

public class _sLoadLocales : Signal { }

public class _sLocaleChanged : Signal { }

public class _sLocalesLoaded : Signal { }

public class _sOpenGameCurrencyShop : Signal { }

public class _sCloseGameCurrencyShop : Signal { }

public class _sContextDestroyed : Signal { }


public class _sPlayMusic : Signal<EMusicCategory> { }

/// <summary>
/// Listeners receive the sound category and a GameObject together in one dispatch.
/// </summary>
public class _sPlaySoundFX : Signal<ESoundFXCategory, GameObject> { }

public class _sSetMusicVolume : Signal<float> { }

public class _sSetSoundFXVolume : Signal<float> { }

/// <summary>
/// Contexts can rebind this signal. The buy-lives context maps it to a command whose body is empty,
/// so key presses do nothing there.
/// </summary>
public class _sKeyPressed : Signal<KeyCode> { }

public class _sFacebookStateChanged : Signal { }

#endregion
