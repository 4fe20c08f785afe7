/*
 * Keeps one buff's shop row in step with the profile: at register and after each change of the
 * eggs, it reads the buff's price from the descriptions and the owned charges from the profile,
 * and a click on the row sends its event type as a purchase.
 */
using UnityEngine;

/// <summary>
/// Shows the buff's price and charges, again after each change of the eggs, and sends its buy clicks.
/// </summary>
public class gsw_mBuyBuffControl : _mBase {

	[Inject]
	public gsw_vBuyBuffControl view { get; set; }

	[Inject]
	public _dProfile dProfile { get; set; }

	[Inject]
	public _dBuffDescriptions dBuffDescriptions { get; set; }

	[Inject]
	public gsw_sItemBought sItemBought { get; set; }

	[Inject]
	public _sEggsCountChanged sEggsCountChanged { get; set; }

	public override void OnRegister() {

		// The base register also shows the row's labels in the current locale and follows later
		// locale changes.
		base.OnRegister();

		view.init();
		view.sClicked.AddListener(onClicked);
		sEggsCountChanged.AddListener(refresh);

		refresh();
	}

	public override void OnRemove() {

		base.OnRemove();

		view.sClicked.RemoveListener(onClicked);
		sEggsCountChanged.RemoveListener(refresh);
	}

	private void onClicked() {

		sItemBought.Dispatch(view.eventType);
	}

	private void refresh() {

		// The buff is found by the event's offset from GSW_POISONSELECTED, so the item two past it
		// maps to poison plus two.
		EBuffType type = gsw_dShopState.getBuff(view.eventType);
		view.setPrice(dBuffDescriptions.buffs.Find(x => x.type == type).price);
		view.setCharges(dProfile.buffStates.Find(x => x.type == type).charges);
	}
}
