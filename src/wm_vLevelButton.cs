/*
 * Level button on the world map. Init stores the level and scene, shows the 1-based number only
 * when the level is available, and sets the stars; on the first Update the button moves under the
 * object named parentName.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using strange.extensions.signal.impl;

public class wm_vLevelButton : _vBase
{
	public string parentName;
	public Text txtLevel;	
	public Button btnLevel;

	public List<Image> stars;

	[HideInInspector]
	public int level;	
	
	[HideInInspector]
	public string scene;	

	[HideInInspector]
	public Signal buttonClicked = new Signal();
	
	private bool set = false;

	public override void init()
	{
	}

	/// <summary>
	/// Each star is set both on and off because wm_cChangePage reuses buttons across pages: 2 stars
	/// enables images 0 and 1 and disables image 2.
	/// </summary>
	private void setStarsCount(int starsCount)
	{
		if ( starsCount < 3 )
		{
			stars[2].enabled = false;
		}
		else
		{
			stars[2].enabled = true;
		}

		if ( starsCount < 2 )
		{
			stars[1].enabled = false;
		}
		else
		{
			stars[1].enabled = true;		
		}
		if ( starsCount < 1 )
		{
			stars[0].enabled = false;
		}
		else
		{
			stars[0].enabled = true;
		}
	}
	
	private void setAvailable( bool isAvailable)
	{
		if ( ! isAvailable )
		{
			btnLevel.interactable = false;
			txtLevel.text = string.Empty;
		}
		else
		{
			btnLevel.interactable = true;		
			txtLevel.text = (level + 1).ToString();
		}
	}
	
	public void Init(int level_, string scene_, bool isAvailable, int starsCount)
	{
		level = level_;
		scene = scene_;
		
		setAvailable(isAvailable);
		setStarsCount(starsCount);
	}

	void Update()
	{
		if ( !set )
		{
			// FindChild searches the current parent, so the object named parentName must be a
			// sibling of this button at that moment.
			Transform parent = transform.parent.FindChild(parentName);
			transform.SetParent( parent );
			set = true;
		}
	}
	
	public void OnClick() {
		buttonClicked.Dispatch();
	}
}
