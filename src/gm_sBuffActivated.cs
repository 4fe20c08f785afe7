/*
 * Signal that sends a buff type and a float to its listeners.
 */
using strange.extensions.signal.impl;

public class gm_sBuffActivated : Signal <EBuffType, float> {}
