// Stand-in for the Unity engine's UI components: they only hold their values (nothing is drawn).
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
	public class UIBehaviour : MonoBehaviour
	{
		public virtual bool IsActive() { return isActiveAndEnabled; }
	}
}

namespace UnityEngine.UI
{
	using UnityEngine.EventSystems;

	public class Graphic : UIBehaviour
	{
		public Color color = Color.white;
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Image : Graphic
	{
		public float fillAmount = 1f;
		public Sprite sprite;

		/// <summary>
		/// Empty in this stub; Unity's Image resizes its RectTransform to the sprite's native size.
		/// </summary>
		public void SetNativeSize() { }
	}

	public class Selectable : UIBehaviour
	{
		public bool interactable = true;
	}

	public class Button : Selectable { }

	public class Toggle : Selectable
	{
		public ToggleGroup group;
	}

	public class ToggleGroup : UIBehaviour { }

	public class GridLayoutGroup : UIBehaviour { }

	public abstract class BaseVertexEffect : UIBehaviour
	{
		public abstract void ModifyVertices(List<UIVertex> verts);
	}
}
