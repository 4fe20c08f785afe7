/*
 * Parameterless signal; gsw_Context binds it to gsw_cNotEnoughMoney.
 */
using strange.extensions.signal.impl;

public class gsw_sNotEnoughMoney:Signal
{
}
