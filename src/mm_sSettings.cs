/*
 * Signal with no payload, so listeners get no arguments.
 */
using strange.extensions.signal.impl;

public class mm_sSettings: Signal {}
