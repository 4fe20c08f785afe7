/*
 * Counts frames and shows the frames per second in txtFPS each time measureInterval seconds have
 * passed.
 */
using UnityEngine;
using UnityEngine.UI;

public class ut_FPS:MonoBehaviour
{
	public Text txtFPS;
	public float measureInterval=1;
		
	private int fpsCount;
	private float timeTillMeasure;

	void Update ()
	{
		fpsCount++;
		timeTillMeasure -= Time.deltaTime;
		if (timeTillMeasure <= 0)
		{
			// timeTillMeasure is zero or below here, so the overshoot is added: interval 1,
			// remainder -0.02 gives 1.02 s.
			float realInterval = measureInterval - timeTillMeasure;
			float fps = fpsCount / realInterval;				
			txtFPS.text=((int)(fps+1)).ToString();
			fpsCount = 0;
			timeTillMeasure = measureInterval;
		}
	}
	

}
