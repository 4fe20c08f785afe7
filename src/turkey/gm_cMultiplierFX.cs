/*
 * Spawns a multiplier effect at the turkey's position and sends it toward the scores panel's
 * multiplier text. A scores panel entity has to exist.
 */
namespace turkey {
	public class gm_cMultiplierFX : _cBase {
		[Inject]
		public _IContext context { get; set; }

		[Inject]
		public I_gm_vTurkey IvTurkey { get; set; }

		public override void Execute() {
			var vMultiplierFX = (gm_vMultiplierFX)context.AddEntity (EEntityType.gm_vMultiplierFX);
			// The cast requires the injected turkey to be a gm_vTurkey.
			var vTurkey = (gm_vTurkey)IvTurkey;
			vMultiplierFX.transform.position = vTurkey.transform.position;

			var vScores = (gm_vScoresPanel)context.GetEntity (EEntityType.gm_vScoresPanel);
			vMultiplierFX.move (vScores.txtMultiplier.gameObject);
		}
	}
}
