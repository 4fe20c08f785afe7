/*
 * Signal with no payload; Dispatch notifies listeners without any data.
 */
using strange.extensions.signal.impl;

public class wm_sUpdateMapNavigationButtons: Signal {}
