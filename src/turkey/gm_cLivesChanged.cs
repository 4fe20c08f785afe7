/*
 * Command whose Execute does nothing, so running it changes no state.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;


namespace turkey
{
    public class gm_cLivesChanged : _cBase
    {
        #region IView methods

        public override void Execute()
        {

        }

        #endregion
    }
}
