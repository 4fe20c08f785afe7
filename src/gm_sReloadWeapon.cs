/*
 * Signal with no payload, so listeners get no arguments.
 */
using strange.extensions.signal.impl;

public class gm_sReloadWeapon: Signal {}
