/*
 * World-map startup command that dispatches a page change of 0, which builds the level buttons for
 * the profile's current page.
 */
namespace turkey
{	
	using UnityEngine;
	using strange.extensions.command.impl;
	using UnityEngine.UI;

	public class wm_cStartUp : _cBase
	{
		[Inject] public _IContext context { get; set; }
		[Inject] public _dProfile dProfile { get; set; }
		[Inject] public _dLevelDescriptions dLevelDescriptions { get; set; }
		[Inject] public wm_sChangePage sChangePage { get; set; }
		
		public override void Execute()
		{
			sChangePage.Dispatch(0);
		}
	}
}
