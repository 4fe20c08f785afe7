/*
 * Cross-context singleton signal with no payload; cew_cStartUp dispatches it.
 */
using strange.extensions.signal.impl;

public class gm_sPauseGame : Signal {}
