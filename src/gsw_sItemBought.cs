/*
 * Signal carrying an EEventType; gsw_Context binds it to gsw_cItemBought.
 */
using strange.extensions.signal.impl;


public class gsw_sItemBought:Signal<EEventType>
{
}
