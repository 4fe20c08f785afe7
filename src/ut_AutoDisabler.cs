using UnityEngine;

//Класс,автоматически выключающий геме обжект к которому привязан и уничтожающий себя
class ut_AutoDisabler:MonoBehaviour
{
	void Awake()
	{
		// Deactivates its object and then removes itself, so it acts only once.
		gameObject.SetActive(false);
		Destroy(this);
	}
}
