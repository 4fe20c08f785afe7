using UnityEngine;

//Класс, автоматически уничтожающий привязанный geme_object через delay секунд
internal class ut_AutoDeleter:MonoBehaviour
{
	public float delay;

	void Awake()
	{
		// A delay of zero destroys the object at once during Awake; any other value destroys it
		// after that many seconds.
		if (delay==0)
		{
			gameObject.SetActive(false);
			DestroyImmediate(gameObject);
		}else
		{
			Destroy(gameObject, delay);
		}
	}

}
