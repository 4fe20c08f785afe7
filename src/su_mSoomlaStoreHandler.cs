/// <summary>
/// Mediator that initializes its injected view on registration; removal does nothing.
/// </summary>
public class su_mSoomlaStoreHandler : _mBase {
	[Inject]
	public su_vSoomlaStoreHandler view { get; set; }

	public override void OnRegister() {
		view.init();
	}

	public override void OnRemove() {
		
	}
}
