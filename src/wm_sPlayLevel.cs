/*
 * Signal that dispatches an int and a string to listeners.
 */
using strange.extensions.signal.impl;

public class wm_sPlayLevel : Signal <int, string>{}
