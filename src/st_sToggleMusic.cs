/*
 * Signal with no arguments; in _Context, dispatching it runs turkey.st_cToggleMusic.
 */
using strange.extensions.signal.impl;

public class st_sToggleMusic: Signal {}
