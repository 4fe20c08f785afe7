using UnityEngine;
using tk2dRuntime.TileMap;

//Класс, автоматически привязывающий tk2dCamerAnchor к правильной камере
public class ut_AnchorAttacher : MonoBehaviour 
{
	void Start()
	{
		// The anchor takes the camera of the layer this object belongs to; the helper then removes
		// itself.
		gameObject.GetComponent<tk2dCameraAnchor>().AnchorCamera=gl_Layer.getLayer(gameObject).getCamera();
		Destroy(this);
	}
}
