/*
 * Signal with no arguments, so listeners read state elsewhere.
 */
using strange.extensions.signal.impl;

public class gm_sMultiplierChanged: Signal {}
