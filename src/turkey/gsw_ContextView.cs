/*
 * Scene entry for the shop context: once the base Awake has run, it creates the shop context with
 * this view as its root.
 */
using strange.extensions.context.api;
using UnityEngine;

using strange.extensions.signal.impl;
using strange.extensions.context.impl;




namespace turkey
{
    public class gsw_ContextView:_ContextView
    {
        protected override void Awake()
        {
            base.Awake();

            // The context is created after base.Awake, so the base setup is in place before the
            // bindings are made.
            context = new gsw_Context(this);
        }
    }

}
