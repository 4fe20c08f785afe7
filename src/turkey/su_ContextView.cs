/*
 * Root view: creates the turkey context, adds the game loop, caps frames at 60, and clears to
 * black each frame.
 */
using UnityEngine;

namespace turkey
{
	public class su_ContextView:_ContextView
	{
		protected override void Awake ()
		{
			base.Awake ();
			context=new su_Context(this);
			gameObject.AddComponent<su_vGameLoop>();

			Application.targetFrameRate = 60;
		}

		void Update() 
		{
			GL.Clear(true, true, Color.black, 1);
		}
	}
}
