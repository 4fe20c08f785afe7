/*
 * Signal that dispatches a buff type together with an int count.
 */
using strange.extensions.signal.impl;

public class gm_sBuffChargesChanged : Signal <EBuffType, int> {}
