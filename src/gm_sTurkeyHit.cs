/*
 * Signal dispatching an I_gm_vTurkey, an int and a bool.
 */
using strange.extensions.signal.impl;

public class gm_sTurkeyHit: Signal <I_gm_vTurkey, int, bool> {}
