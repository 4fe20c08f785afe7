/*
 * Signal with no arguments; it carries no data to listeners.
 */
using strange.extensions.signal.impl;

public class wm_sDestroyLevelButtons: Signal {}
