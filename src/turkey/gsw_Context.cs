/*
 * Wires the shop screen's context. It makes one shop state instance and maps the start,
 * item-selected, item-bought and not-enough-money signals to their commands. It replaces the
 * close-window handling with the shop's own command and ties the two buy controls to their
 * mediators.
 */
using UnityEngine;
using UnityEngine.Events;

using strange.extensions.context.impl;
using strange.extensions.command.impl;


namespace turkey
{
    public class gsw_Context:_Context
    {
        public gsw_Context(MonoBehaviour view): base(view)
        {
        }

        protected override void mapLocalBindings()
        {
            // ToSingleton makes the commands and mediators in this context share one shop state.
            injectionBinder.Bind<gsw_dShopState>().To<gsw_dShopState>().ToSingleton();

            commandBinder.Bind<_sStart>().To<gsw_cStartUp>();

            commandBinder.Bind<gsw_sItemSelected>().To<gsw_cItemSelected>();
            commandBinder.Bind<gsw_sItemBought>().To<gsw_cItemBought>();
            commandBinder.Bind<gsw_sNotEnoughMoney>().To<gsw_cNotEnoughMoney>();

            // Unbinding first clears any existing binding, so gsw_cCloseWindow replaces it instead
            // of sitting beside it.
            commandBinder.Unbind<_sCloseWindow>();
            commandBinder.Bind<_sCloseWindow>().To<gsw_cCloseWindow>();

            mediationBinder.Bind<gsw_vBuyWeaponControl>().To<gsw_mBuyWeaponControl>();
            mediationBinder.Bind<gsw_vBuyBuffControl>().To<gsw_mBuyBuffControl>();
        }
    }
}
