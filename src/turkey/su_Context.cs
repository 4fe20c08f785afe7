/*
 * Sets up the turkey context. The locales-loaded signal is a single shared instance. Startup,
 * locale loading, Soomla store and profile setup, and GameAnalytics setup signals each map to a
 * command bound with Once. The sound manager, store handler and scene cache views each get a
 * mediator.
 */
using UnityEngine;


namespace turkey
{
	public class su_Context:_Context
	{
		public su_Context(MonoBehaviour view):base(view)
		{
		}



		protected override void mapLocalBindings ()
		{
			injectionBinder.Bind<_sLocalesLoaded>().To<_sLocalesLoaded>().ToSingleton();

			commandBinder.Bind<_sStart>().To<su_cStartUp>().Once();
			commandBinder.Bind<_sLoadLocales>().To<_cLoadLocales>().Once();


			commandBinder.Bind<su_sInitSoomlaStore>().To<su_cSoomlaStoreHandler>().Once();
			commandBinder.Bind<su_sInitSoomlaProfile>().To<su_cSoomlaProfileHandler>().Once();
			commandBinder.Bind<su_sGASetup>().To<su_cGASetup>().Once();

			//sounds
			mediationBinder.Bind<su_vSoundManager>().To<su_mSoundManager>();

			//BUYING
			mediationBinder.Bind<su_vSoomlaStoreHandler>().To<su_mSoomlaStoreHandler>();


			//SCENES
			mediationBinder.Bind<su_vScenesCache>().To<su_mScenesCache>();
		}
	}
}
