/*
 * When the screen size changes, in the editor too, sets the width so the rect keeps the screen's
 * aspect at a height of 1536.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ut_Rect2DScreenScaler:MonoBehaviour
{
	private RectTransform rt;
	private int lastWidth;
	private int lastHeight;

	void Awake()
	{
		rt=GetComponent<RectTransform>();
	}

	void Update() 
	{
		if (Screen.width!=lastWidth || Screen.height!=lastHeight) 
		{
			lastWidth=Screen.width;
			lastHeight=Screen.height;
			Vector2 newSize=rt.sizeDelta;


			// For 1920x1080 this gives 1920*1536/1080, about 2730.7.
			newSize.x=Screen.width*(1536f/lastHeight);

		
			rt.sizeDelta=newSize;
		}
	}

}
