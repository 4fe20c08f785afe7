/*
 * Signal that passes a single I_gm_vTurkey view to listeners.
 */
using strange.extensions.signal.impl;

public class gm_sTurkeyBecomesVisible: Signal <I_gm_vTurkey> {}
