/*
 * Declares a signal that hands an ECurrencyPack value to its listeners.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class bgcw_sBuyGameCurrency : Signal<ECurrencyPack> { }
