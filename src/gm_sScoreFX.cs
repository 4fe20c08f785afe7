/*
 * Signal that dispatches one I_gm_vTurkey view to its listeners.
 */
using strange.extensions.signal.impl;

public class gm_sScoreFX: Signal <I_gm_vTurkey>{}
