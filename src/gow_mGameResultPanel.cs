/*
 * Mediator that fills the result panel once, on registration, with the score, the eggs earned and
 * the stored survival record. It listens to no signals, so the panel is never refreshed
 * afterwards.
 */
using UnityEngine;

using turkey;


public class gow_mGameResultPanel : _mBase
{
	
	[Inject]
	public gm_dGameState dGameState { get; set; }


	[Inject]
	public gow_vGameResultPanel view { get; set; }
	
	[Inject]
	public _dProfile dProfile { get; set;}
	
	public override void OnRegister ()
	{
		base.OnRegister ();
		
		view.init ();

		view.setResult(dGameState.scores, dGameState.getEggsEarned(), dProfile.survivalMaxScores);

	}
	

	
	public override void OnRemove ()
	{

		
	}
}
