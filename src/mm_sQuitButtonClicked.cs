/*
 * Signal with no arguments; listeners receive nothing on Dispatch.
 */
using strange.extensions.signal.impl;

public class mm_sQuitButtonClicked: Signal {}
