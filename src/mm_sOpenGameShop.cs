/*
 * Signal with no arguments; it carries no data to listeners.
 */
using strange.extensions.signal.impl;

public class mm_sOpenGameShop: Signal {}
