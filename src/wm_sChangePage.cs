/*
 * Signal that passes a single int to its listeners.
 */
using strange.extensions.signal.impl;

public class wm_sChangePage: Signal <int>{}
