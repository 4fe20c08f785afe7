/*
 * Signal with no arguments; it carries no data to its listeners.
 */
using strange.extensions.signal.impl;

public class gm_sGameLost : Signal {}
