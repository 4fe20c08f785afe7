/*
 * Signal that passes a list of _vBase views to listeners.
 */
using strange.extensions.signal.impl;
using System.Collections.Generic;

public class gm_sWeaponFire: Signal <List <_vBase>> {}
