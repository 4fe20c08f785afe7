/*
 * Signal carrying a list of I_gm_vTurkey views to listeners.
 */
using strange.extensions.signal.impl;

using System.Collections.Generic;

public class gm_sPoison: Signal<List <I_gm_vTurkey>> {}
