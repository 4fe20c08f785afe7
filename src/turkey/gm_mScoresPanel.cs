/*
 * Mediator that keeps the scores panel in step with gm_dGameState. The change signals carry no
 * value, so each handler reads the current score or multiplier from the game state again.
 */
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;

namespace turkey
{
	public class gm_mScoresPanel : _mBase
	{

		[Inject]
		public gm_dGameState dGameState { get; set; }

		[Inject]
		public gm_sScoresChanged sScoresChanged { get; set; }

		[Inject]
		public gm_sMultiplierChanged sMultiplierChanged { get; set; }

		[Inject]
		public gm_vScoresPanel view { get; set; }

		
		public override void OnRegister ()
		{
			
			view.init();
	
			sScoresChanged.AddListener(scoresChanged);
			sMultiplierChanged.AddListener(multiplierChanged);
			
			// The panel is filled after subscribing, so it shows correct values before the first
			// change arrives.
			view.setScores(dGameState.scores);
			view.setMultiplier(dGameState.multiplier);
		}
		
		public override void OnRemove ()
		{
			sScoresChanged.RemoveListener(scoresChanged);
			sMultiplierChanged.RemoveListener(multiplierChanged);
		}
		
		private void scoresChanged()
		{
			view.setScores(dGameState.scores);
		}
		
		private void multiplierChanged()
		{
			view.setMultiplier(dGameState.multiplier);
		}
	}
}
