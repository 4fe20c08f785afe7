/*
 * Spawns a score effect at the turkey's position, gives it the turkey's profit as the eggs to add,
 * and moves it toward the eggs indicator.
 */
namespace turkey {
	public class gm_cScoreFX : _cBase {
		[Inject]
		public _IContext context { get; set; }

		[Inject]
		public I_gm_vTurkey IvTurkey { get; set; }

		public override void Execute() {
			var vScoreFX = (gm_vScoreFX)context.AddEntity (EEntityType.gm_vScoreFX);
			var vTurkey = (gm_vTurkey)IvTurkey;
			vScoreFX.transform.position = vTurkey.transform.position;

			var vEggsIndicator = (gm_vEggsIndicator)context.GetEntity (EEntityType.gm_vEggsIndicator);
			// The profit comes from the turkey's own description.
			vScoreFX.eggsToAdd = vTurkey.selfDesc.profit;
			vScoreFX.move (vEggsIndicator.eggsAmount.gameObject);
		}
	}
}
