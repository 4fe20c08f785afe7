/*
 * Shows a weapon shop entry. The entry has three label modes, a price and three two-color stat
 * bars. ProgressBar sets each image's fill to a value divided by the maximum. In inverted mode it
 * shows the remainder up to the maximum instead. The view keeps exactly one of the buy, upgrade or
 * maxed labels visible. Maxed mode also hides the buy button and blanks the price.
 */
using UnityEngine;
using System;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.signal.api;
using strange.extensions.signal.impl;
using UnityEngine.UI;

[Serializable]
public class ProgressBar {
	
	public Image imgYellow, imgGreen;
	
	/// <summary>
	/// Starts at zero, so setMaxValue must come before setValues.
	/// </summary>
	private int maxValue;
	private bool inverted;

	/// <summary>
	/// Nothing clears this flag once it is set.
	/// </summary>
	public void setInverted() {
		
		inverted = true;
	}

	public void setMaxValue(int maxValue_) {

		maxValue = maxValue_;
	}

	/// <summary>
	/// With a maximum of 10 and green 3, green fills 0.3, or 0.7 when inverted.
	/// </summary>
	public void setValues(int green, int yellow) {
		
		if (!inverted) {
			
			imgGreen.fillAmount = (float)green / (float)maxValue;
			imgYellow.fillAmount = (float)yellow / (float)maxValue;
		} else {
			
			imgGreen.fillAmount = (float)(maxValue - green) / (float)maxValue;
			imgYellow.fillAmount = (float)(maxValue - yellow) / (float)maxValue;
		}
	}
}

public class gsw_vBuyWeaponControl : _vBase {

	[HideInInspector]
	public Signal sClicked = new Signal();
	
	public EEventType eventType;
	
	public Text txtBuy, txtUpgrade, txtPrice, txtMaxed;

	public Button btnBuy;
	
	public ProgressBar pbDamage, pbReloadSpeed, pbBulletsCount;

	public void OnClick() {
		
		sClicked.Dispatch();
	}
	
	public void setBuyMode() {
		
		txtBuy.gameObject.SetActive(true);
		txtUpgrade.gameObject.SetActive(false);
		txtMaxed.gameObject.SetActive(false);
	}

	public void setUpgradeMode() {
		
		txtBuy.gameObject.SetActive(false);
		txtUpgrade.gameObject.SetActive(true);
		txtMaxed.gameObject.SetActive(false);
	}

	public void setMaxedMode() {
		
		txtBuy.gameObject.SetActive(false);
		txtUpgrade.gameObject.SetActive(false);
		txtMaxed.gameObject.SetActive(true);

		// Only maxed mode touches the button; the buy and upgrade modes do not turn it back on.
		btnBuy.gameObject.SetActive(false);
		
		setPrice(-1);
	}

	/// <summary>
	/// A negative price blanks the text instead of showing a number.
	/// </summary>
	public void setPrice(int price) {
		
		if (price >= 0) {
			
			txtPrice.text = price.ToString();
		} else {
			
			txtPrice.text = string.Empty;
		}
	}

	public void init_pbDamage(int maxValue, int greenValue, int yellowValue) {
		
		pbDamage.setMaxValue(maxValue);
		pbDamage.setValues(greenValue, yellowValue);
	}
	
	public void init_pbReloadSpeed(int maxValue, int greenValue, int yellowValue) {
		
		// The reload-speed bar is inverted, so a reload value of 2 out of 10 fills 0.8.
		pbReloadSpeed.setInverted();
		
		pbReloadSpeed.setMaxValue(maxValue);
		pbReloadSpeed.setValues(greenValue, yellowValue);
	}

	public void init_pbBulletsCount(int maxValue, int greenValue, int yellowValue) {
		
		pbBulletsCount.setMaxValue(maxValue);
		pbBulletsCount.setValues(greenValue, yellowValue);
	}
}
