/*
 * Only initializes its label view on register; removal adds nothing beyond the base mediator.
 */
using strange.extensions.mediation.impl;
using turkey;

public class _mLabel : _mBase
{
	#region Injection
	[Inject] public _vLabel view {get;set;}
	#endregion Injection
	
	public override void OnRegister()
	{
		base.OnRegister();
		view.init();
	}
	public override void OnRemove()
	{
		base.OnRemove();
	}
}
