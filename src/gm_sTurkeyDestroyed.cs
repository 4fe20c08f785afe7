/*
 * Signal carrying one I_gm_vTurkey view to its listeners.
 */
using strange.extensions.signal.impl;


public class gm_sTurkeyDestroyed : Signal <I_gm_vTurkey> {}
