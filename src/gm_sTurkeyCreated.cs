/*
 * Signal whose Dispatch hands one I_gm_vTurkey to each listener.
 */
using strange.extensions.signal.impl;


public class gm_sTurkeyCreated : Signal <I_gm_vTurkey> {}
