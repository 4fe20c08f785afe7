/*
 * Signal with no arguments; listeners are called without any data.
 */
using strange.extensions.signal.impl;

public class gm_sTimeChanged: Signal {}
