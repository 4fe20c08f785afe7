using UnityEngine;
using UnityEngine.UI;
using strange.extensions.signal.impl;

/// <summary>
/// Shop row for one buff: its price, the charges owned and the buy button.
/// </summary>
public class gsw_vBuyBuffControl : _vBase {

	[HideInInspector]
	public Signal sClicked = new Signal();

	public EEventType eventType;

	public Text txtPrice, txtCharges;

	public void OnClick() {

		sClicked.Dispatch();
	}

	public void setPrice(int price) {

		txtPrice.text = price.ToString();
	}

	public void setCharges(int charges) {

		txtCharges.text = charges.ToString();
	}
}
