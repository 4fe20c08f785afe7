/*
 * Signal that hands its listeners a list of I_gm_vTurkey views.
 */
using strange.extensions.signal.impl;

using System.Collections.Generic;

public class gm_sExtinguisher: Signal<List <I_gm_vTurkey>> {}
