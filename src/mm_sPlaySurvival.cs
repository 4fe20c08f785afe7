/*
 * Signal with no payload; Dispatch notifies listeners without arguments.
 */
using strange.extensions.signal.impl;

public class mm_sPlaySurvival: Signal {}
