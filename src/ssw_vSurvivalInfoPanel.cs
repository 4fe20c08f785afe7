/*
 * View that shows a lives count as plain text; its init only calls the base.
 */
using UnityEngine;
using UnityEngine.UI;

using turkey;
using turkey.gl;


public class ssw_vSurvivalInfoPanel : _vBase
{


	public Text txtLives;

	public override void init ()
	{
		base.init ();


	}

	public void SetAmount(int lifeAmount)
	{
		txtLives.text = lifeAmount.ToString();

	}
}
