/*
 * Signal with no payload; in _Context, dispatching it runs turkey.gm_cMainMenu.
 */
using strange.extensions.signal.impl;

public class gm_sMainMenuButtonClicked: Signal {}
