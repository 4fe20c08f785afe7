/*
 * Mediator for a world-map level button: a click dispatches play-level with the view's level and
 * scene, and the destroy-buttons signal destroys the button's game object so the page can be
 * rebuilt.
 */
using UnityEngine;
using turkey;

public class wm_mLevelButton : _mBase
{
	[Inject] public wm_vLevelButton view { get; set;	}
	[Inject] public wm_sPlayLevel sPlayLevel { get; set; }
	
	[Inject] public wm_sDestroyLevelButtons sDestroyLevelButtons { get; set; }
	
	public override void OnRegister()
	{					
		view.init();
		view.buttonClicked.AddListener(onViewClicked);
		sDestroyLevelButtons.AddListener(onDestroyLevelButtons);
	}

	public override void OnRemove()
	{	
		sDestroyLevelButtons.RemoveListener(onDestroyLevelButtons);
	}	

	private void onDestroyLevelButtons()
	{	
		Destroy(gameObject);
	}
	
	private void onViewClicked()
	{
		sPlayLevel.Dispatch(view.level, view.scene);
	}	

}
