/*
 * Signal with no payload, bound as a cross-context singleton in _Context.
 */
using strange.extensions.signal.impl;

public class slw_sStartLevel: Signal {}
