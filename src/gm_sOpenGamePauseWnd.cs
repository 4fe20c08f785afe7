/*
 * Signal with no arguments; Dispatch notifies listeners without any data.
 */
using strange.extensions.signal.impl;

public class gm_sOpenGamePauseWnd: Signal {}
