/*
 * Main-menu startup coroutine: it logs a screen named after the context view's object, waits each
 * frame until no fade is in progress, then dispatches a fade to 0 and the menu music before
 * releasing the command.
 */
namespace turkey
{	
	using UnityEngine;
	using System.Collections;
	using strange.extensions.command.impl;
	using strange.extensions.context.api;
	
	public class mm_cStartUp : _cCoBase
	{	
		[Inject] public _sFade sFade {get; set;}
		[Inject] public _dGlobalState dGlobalState { get; set; }
		[Inject] public _sPlayMusic sPlayMusic { get; set; }
		[Inject] public IAnalytics analytics { get; set; }
		[Inject(ContextKeys.CONTEXT_VIEW)] public GameObject contextView { get; set;	}

		protected override IEnumerator routine()
		{
			analytics.LogScreen(contextView.gameObject.name);

			while( dGlobalState.fadeInProgress != EFade.none)
			{
				yield return null;
			}

			sFade.Dispatch(0.0f);
			sPlayMusic.Dispatch(EMusicCategory.mm_Music);	
			
			Release();
		}
	}
}
