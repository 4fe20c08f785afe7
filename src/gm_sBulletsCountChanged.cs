/*
 * Signal with no arguments, for listeners of bullet-count updates.
 */
using strange.extensions.signal.impl;

public class gm_sBulletsCountChanged: Signal {}
