/*
 * Startup command that logs its name and reports a screen view to analytics, using the context
 * view GameObject's name as the screen name.
 */
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.implicitBind.taxonomy;

namespace turkey
{
	public class bgcw_cStartUp : _cBase
	{
		[Inject] public IAnalytics analytics { get; set; }		
		
		[Inject(ContextKeys.CONTEXT_VIEW)] public GameObject contextView {get;set;}
		
		public override void Execute()
		{
			ut_Logger.Log("bgcw_cStartUp");
			
			analytics.LogScreen(contextView.gameObject.name);
		}
	}
}
