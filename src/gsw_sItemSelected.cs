/*
 * Signal carrying an EEventType; gsw_Context binds it to gsw_cItemSelected.
 */
using strange.extensions.signal.impl;


public class gsw_sItemSelected:Signal<EEventType>
{
}
