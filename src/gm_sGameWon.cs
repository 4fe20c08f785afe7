/*
 * Signal with no arguments; listeners are invoked without any arguments.
 */
using strange.extensions.signal.impl;

public class gm_sGameWon: Signal {}
