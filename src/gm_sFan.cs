/*
 * Signal whose Dispatch hands listeners a list of I_gm_vTurkey.
 */
using strange.extensions.signal.impl;

using System.Collections.Generic;

public class gm_sFan: Signal<List <I_gm_vTurkey>> {}
