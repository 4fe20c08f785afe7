/*
 * Keeps the on-screen egg counter in step with dProfile.eggsCount. It is shown once on register
 * and again whenever sEggsCountChanged fires; that signal carries no value, so the profile is
 * re-read. Pressing buy dispatches _sOpenGameCurrencyShop.
 */
using UnityEngine;
using strange.extensions.injector.api;
using strange.framework.api;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.signal.impl;
using turkey;

public class _mGoldControl : _mBase
{
	#region Injection
	[Inject] public IInjectionBinder injectionBinder { get; set; }
	[Inject] public _vGoldControl view {get;set;}
	
	[Inject] public _dProfile dProfile {get;set;}
	[Inject] public _sEggsCountChanged sEggsCountChanged {get;set;}
	#endregion Injection
	
	
	public override void OnRegister()
	{
		view.init();
		
		view.setEggsCount(dProfile.eggsCount);
		view.sBuyPressed.AddListener(BuyPressed);
		sEggsCountChanged.AddListener(EggsCountChanged);
	}
	public override void OnRemove()
	{
		view.sBuyPressed.RemoveListener(BuyPressed);
		sEggsCountChanged.RemoveListener(EggsCountChanged);
	}
	
	//LOCAL METHODS
	private void BuyPressed()
	{
		// The shop signal is fetched at press time from injectionBinder.
		injectionBinder.GetInstance<_sOpenGameCurrencyShop>().Dispatch();
	}
	
	private void EggsCountChanged()
	{
		view.setEggsCount(dProfile.eggsCount);
	}
}
