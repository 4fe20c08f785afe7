/*
 * Signal with no arguments; in _Context, dispatching it runs turkey.st_cToggleSoundFX.
 */
using strange.extensions.signal.impl;

public class st_sToggleSoundFX: Signal {}
