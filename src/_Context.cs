/*
 * Sets up the shared StrangeIoC context that each scene's context derives from. The constructor
 * asks for manual mapping, so bindings are made only when Start runs, and _ContextView.Start is
 * what calls it. At that point bindings are made in three passes: cross-context models and
 * signals, then per-context singletons, commands and mediators, then the subclass's local
 * bindings. Cross-context bindings are guarded by a static flag, so they are made only once in the
 * process and later contexts use them through the shared binder. After startup, the context
 * dispatches _sStart and offers entity helpers that search the hierarchy under its _ContextView.
 */
using UnityEngine;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.framework.api;
using System.Collections.Generic;
using turkey;

public abstract class _Context : MVCSContext, _IContext
{
    // REAL concrete ContextView cast from iContextView
    private _ContextView contextView;

    /// <summary>
    /// Static, so it is shared by every context instance. Once the first context maps the
    /// cross-context bindings, later contexts skip that step.
    /// </summary>
    static bool crossContextBindingsMapped = false;

    public _Context(MonoBehaviour view) : base(view, ContextStartupFlags.MANUAL_MAPPING)
    {
        // This field is assigned only after the base constructor returns, so it is still null in
        // any override the base constructor calls. The MonoBehaviour passed in must also carry a
        // _ContextView, or the entity helpers fail on a null reference.
        contextView = view.GetComponent<_ContextView>();
    }

    static _Context()
    {
    }

    protected override void addCoreComponents()
    {
        // The base call must come first, because it creates the injection binder and its default
        // ICommandBinder binding, which the next lines replace.
        base.addCoreComponents();

        // Binds this context under _IContext, so any class injected from this context can be
        // handed the context itself.
        injectionBinder.Bind<_IContext>().ToValue(this);

        // The old ICommandBinder is unbound before rebinding so that SignalCommandBinder replaces
        // it. commandBinder is later resolved from this binding, which lets the commandBinder.Bind
        // calls on signal types map signals to commands.
        injectionBinder.Unbind<ICommandBinder>();
        injectionBinder.Bind<ICommandBinder>().To<SignalCommandBinder>().ToSingleton();
    }

    protected override void mapBindings()
    {
        // prevent mapping twice if multiple contexts change scenes
        mapCrossContextBindings();

        // Runs after the cross-context step. Signals such as _sGameUpdate, which get commands
        // bound here, therefore already have their cross-context singleton binding.
        mapCommonBindings();
        // Subclass hook that runs last, after the shared and common bindings exist.
        mapLocalBindings();
    }

    void mapCommonBindings()
    {
        // singletons
        injectionBinder.Bind<_sGUIFade>().To<_sGUIFade>().ToSingleton();
        // These singletons live in this context's own binder, so each new context (for example
        // each loaded scene) gets fresh instances, unlike the cross-context ones.
        injectionBinder.Bind<_sGUIFadeTo>().To<_sGUIFadeTo>().ToSingleton();
        injectionBinder.Bind<CoroutinesManager>().To<CoroutinesManager>().ToSingleton();
        // Dispatched from OnRemove when this context is torn down.
        injectionBinder.Bind<_sContextDestroyed>().To<_sContextDestroyed>().ToSingleton();
        injectionBinder.Bind<_sGameTick>().To<_sGameTick>().ToSingleton();
        // Dispatched by sendKeyPressed with the KeyCode. The command binding below runs
        // _cKeyPressed for it.
        injectionBinder.Bind<_sKeyPressed>().To<_sKeyPressed>().ToSingleton();

        // Pooled() reuses command instances from a pool instead of creating a new one on each
        // dispatch.
        commandBinder.Bind<_sCloseWindow>().To<turkey._cCloseWindow>().Pooled();

        // These bindings have no Pooled or Once, so each dispatch builds a new command instance.
        commandBinder.Bind<_sOpenGameCurrencyShop>().To<mm_cOpenGameCurrencyShop>();
        commandBinder.Bind<_sCloseGameCurrencyShop>().To<turkey.bgcw_cCloseWindow>();

        commandBinder.Bind<gm_sMainMenuButtonClicked>().To<turkey.gm_cMainMenu>();
        // Once() drops this binding after its first execution, so _cCoManagerDriver runs only on
        // the first _sGameUpdate dispatch in this context.
        commandBinder.Bind<_sGameUpdate>().To<turkey._cCoManagerDriver>().Once();

        commandBinder.Bind<st_sToggleMusic>().To<turkey.st_cToggleMusic>();
        commandBinder.Bind<st_sToggleSoundFX>().To<turkey.st_cToggleSoundFX>();

        commandBinder.Bind<_sKeyPressed>().To<turkey._cKeyPressed>().Pooled();

        // bindings to view
        mediationBinder.Bind<_vLabel>().To<_mLabel>();
        mediationBinder.Bind<_vButton>().To<_mButton>();
        mediationBinder.Bind<_vGUIFader>().To<_mGUIFader>();
        mediationBinder.Bind<_vFader>().To<_mFader>();
        mediationBinder.Bind<_vGoldControl>().To<_mGoldControl>();
        mediationBinder.Bind<st_vMusicControl>().To<st_mMusicControl>();
        mediationBinder.Bind<st_vSoundFXControl>().To<st_mSoundFXControl>();

    }


    /// <summary>
    /// The first call in the process binds every listed signal and model into the cross-context
    /// binder as singletons. On later calls the flag skips the body, and the existing cross-context
    /// instances are resolved instead.
    /// </summary>
    void mapCrossContextBindings()
    {
        //only bind if this is definitely the first time calling
        if (!crossContextBindingsMapped)
        {
            crossContextBindingsMapped = true;

            //signals are never re-instantiated when scene changes

            // signals
            injectionBinder.Bind<_sGameUpdate>().To<_sGameUpdate>().ToSingleton().CrossContext();

            injectionBinder.Bind<slw_sStartLevel>().To<slw_sStartLevel>().ToSingleton().CrossContext();

            injectionBinder.Bind<gm_sStartGame>().To<gm_sStartGame>().ToSingleton().CrossContext();
            injectionBinder.Bind<gm_sPauseGame>().To<gm_sPauseGame>().ToSingleton().CrossContext();

            injectionBinder.Bind<_dLocalizer>().To<_dLocalizer>().ToSingleton().CrossContext();
            injectionBinder.Bind<_sLocaleChanged>().To<_sLocaleChanged>().ToSingleton().CrossContext();

            injectionBinder.Bind<_sFade>().To<_sFade>().ToSingleton().CrossContext();
            injectionBinder.Bind<_sFadeComplete>().To<_sFadeComplete>().ToSingleton().CrossContext();

            injectionBinder.Bind<_sPlayMusic>().To<_sPlayMusic>().ToSingleton().CrossContext();
            injectionBinder.Bind<_sPlaySoundFX>().To<_sPlaySoundFX>().ToSingleton().CrossContext();

            injectionBinder.Bind<_sSetMusicVolume>().To<_sSetMusicVolume>().ToSingleton().CrossContext();
            injectionBinder.Bind<_sSetSoundFXVolume>().To<_sSetSoundFXVolume>().ToSingleton().CrossContext();

            // models
            injectionBinder.Bind<_dProfile>().To<_dProfile>().ToSingleton().CrossContext();

            injectionBinder.Bind<_dGlobalState>().To<_dGlobalState>().ToSingleton().CrossContext();

            injectionBinder.Bind<_dLevelDescriptions>().To<_dLevelDescriptions>().ToSingleton().CrossContext();
            injectionBinder.Bind<_dSurvivalDescription>().To<_dSurvivalDescription>().ToSingleton().CrossContext();

            injectionBinder.Bind<_dWeaponDescriptions>().To<_dWeaponDescriptions>().ToSingleton().CrossContext();
            injectionBinder.Bind<_dBuffDescriptions>().To<_dBuffDescriptions>().ToSingleton().CrossContext();

			injectionBinder.Bind<_dCurrencyPackDescriptions>().To<_dCurrencyPackDescriptions>().ToSingleton().CrossContext();


            injectionBinder.Bind<gm_dBuffs>().To<gm_dBuffs>().ToSingleton().CrossContext();
            injectionBinder.Bind<gm_dGameSettings>().To<gm_dGameSettings>().ToSingleton().CrossContext();
            injectionBinder.Bind<gm_dGameState>().To<gm_dGameState>().ToSingleton().CrossContext();

            // signals
            injectionBinder.Bind<_sEggsCountChanged>().To<_sEggsCountChanged>().ToSingleton().CrossContext();
            injectionBinder.Bind<gm_sLivesChanged>().To<gm_sLivesChanged>().ToSingleton().CrossContext();

            injectionBinder.Bind<nemw_sClosed>().To<nemw_sClosed>().ToSingleton().CrossContext();
            injectionBinder.Bind<nemw_sCloseWnd>().To<nemw_sCloseWnd>().ToSingleton().CrossContext();

            injectionBinder.Bind<su_sFacebookLogin>().To<su_sFacebookLogin>().ToSingleton().CrossContext();
            injectionBinder.Bind<su_sFacebookLike>().To<su_sFacebookLike>().ToSingleton().CrossContext();
            injectionBinder.Bind<su_sFacebookPost>().To<su_sFacebookPost>().ToSingleton().CrossContext();

			injectionBinder.Bind<_sFacebookStateChanged>().To<_sFacebookStateChanged>().ToSingleton().CrossContext();

			injectionBinder.Bind<gm_sUpdateWeaponAndBuffs>().To<gm_sUpdateWeaponAndBuffs>().ToSingleton().CrossContext();

			injectionBinder.Bind<_sMarketPricesUpdated>().To<_sMarketPricesUpdated>().ToSingleton().CrossContext();

        }
    }

    protected virtual void mapLocalBindings()
    {
    }

    /// <summary>
    /// base.Start performs the manual mapping and launch. _sStart is dispatched only afterwards, so
    /// commands and listeners bound during mapping exist when it fires. Returning this allows
    /// chained calls through IContext.
    /// </summary>
    public override IContext Start()
    {
        base.Start();
        injectionBinder.GetInstance<_sStart>().Dispatch();
        return this;
    }

    /// <summary>
    /// Creates the entity through _ContextView.AddEntity, which throws if no template matches. If
    /// the created view is not a T, the cast yields null while the new object stays in the scene.
    /// </summary>
    public T AddEntity<T>(EEntityType eType) where T : _vBase
    {
        return contextView.AddEntity(eType) as T;
    }

    public _vBase AddEntity(EEntityType eType)
    {
        return contextView.AddEntity(eType);
    }

    /// <summary>
    /// Scans every _vBase under the context view, including ones on the view's own GameObject.
    /// Inactive objects are skipped by GetComponentsInChildren's default. Destroy takes effect at
    /// the end of the frame, so GetEntity called in the same frame can still return a removed view.
    /// </summary>
    public void RemoveEntities(EEntityType eType)
    {
        _vBase[] views = contextView.GetComponentsInChildren<_vBase>();
        foreach (_vBase existingView in views)
        {
            if (existingView.eType == eType)
                GameObject.Destroy(existingView.gameObject);
        }
    }

    /// <summary>
    /// Returns the first match in hierarchy order, or null when no active view has that eType.
    /// </summary>
    public _vBase GetEntity(EEntityType eType)
    {
        _vBase[] views = contextView.GetComponentsInChildren<_vBase>();
        foreach (_vBase view in views)
        {
            if (view.eType == eType)
                return view;
        }
        return null;
    }

    // get entities with the same type and return them in created older order
	public List <_vBase> GetEntities(EEntityType eType)
	{
		// The order follows the hierarchy walk of GetComponentsInChildren. Views that AddEntity
		// placed under the same layer come out in creation order, since SetParent makes each one
		// the last child. The result is an empty list, not null, when nothing matches.
		_vBase[] views = contextView.GetComponentsInChildren<_vBase>();
		List <_vBase> targetViews = new List<_vBase>();
		foreach (_vBase view in views)
		{
			if (view.eType == eType)
				targetViews.Add(view);
		}
		return targetViews;
	}

	public List <T> GetEntities<T> (EEntityType eType) where T: _vBase
	{
		// Only components of type T are searched, so views of the requested eType that are not T
		// are left out.
		T[] views = contextView.GetComponentsInChildren<T>();
		List <T> targetViews = new List<T>();
		foreach (T view in views)
		{
			if (view.eType == eType)
				targetViews.Add(view);
		}
		return targetViews;
	}


    public override void OnRemove()
    {
        // Dispatched before base.OnRemove, so listeners run while this context's bindings still
        // exist.
        injectionBinder.GetInstance<_sContextDestroyed>().Dispatch();
        base.OnRemove();
    }

    /// <summary>
    /// Entry point used by _ContextView.sendKeyPressed. It forwards the key to listeners of
    /// _sKeyPressed and to the pooled _cKeyPressed command.
    /// </summary>
    public void sendKeyPressed(KeyCode key)
    {
        injectionBinder.GetInstance<_sKeyPressed>().Dispatch(key);
    }
    
    public void sendGuiFadeTo(float targetVal)
    {
        // have to do this first otherwise the signal will not get dispatched until all command bindings are established
        injectionBinder.GetInstance<_sStart>().Dispatch();

        // Every call therefore also re-dispatches _sStart, running whatever is bound to it again
        // before the fade value goes out.
        injectionBinder.GetInstance<_sGUIFadeTo>().Dispatch(targetVal);
    }
    
    /// <summary>
    /// Called through _ContextView.sendCloseWindow. It fires the pooled _cCloseWindow command bound
    /// in mapCommonBindings.
    /// </summary>
    public void sendCloseWindow()
    {
        injectionBinder.GetInstance<_sCloseWindow>().Dispatch();
    }
}
