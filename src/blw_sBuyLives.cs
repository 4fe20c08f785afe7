/*
 * Signal with no payload; dispatching it passes no arguments to listeners.
 */
using strange.extensions.signal.impl;

public class blw_sBuyLives : Signal
{
}
