namespace turkey
{
	/// <summary>
	/// Shows the selected item's control in place of the last one.
	/// </summary>
	public class gsw_cItemSelected : _cBase
	{
		[Inject] public EEventType item { get; set; }
		[Inject] public _IContext context { get; set; }
		[Inject] public gsw_dShopState dShopState { get; set; }

		public override void Execute()
		{
			if (dShopState.selectedItem != EEventType._UNDEFINED)
			{
				context.RemoveEntities(gsw_dShopState.getControl(dShopState.selectedItem));
			}

			dShopState.selectedItem = item;
			context.AddEntity(gsw_dShopState.getControl(item));
		}
	}
}
