/*
 * Colors a UI graphic's vertices with a two-color gradient along Y or X. It finds the lowest and
 * highest vertex on that axis and maps each vertex into 0..1 between them. It then subtracts
 * Offset and lerps between the two colors.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using UnityEngine.UI;

[AddComponentMenu("Component/Gradient")]
public class ut_Gradient : BaseVertexEffect 
{
	public enum Type
	{
		Vertical,
		Horizontal,
	}

	[SerializeField]
	public Type GradientType = Type.Vertical;

	[SerializeField]
	private Color32 StartColor = (Color32)Color.white;

	[SerializeField]
	private Color32 EndColor = (Color32)Color.black;

	[SerializeField]
	[Range(-1.5f, 1.5f)]
	public float Offset = 0f;

	public override void ModifyVertices(List<UIVertex> _vertexList)
	{
		if (!IsActive() || _vertexList.Count == 0)
		{
			return;
		}

		var count = _vertexList.Count;

		switch(GradientType)
		{
		case Type.Vertical:
		{
			var bottomY = _vertexList[0].position.y;
			var topY = _vertexList[0].position.y;

			var y = 0f;
			for (int i = count - 1; i >= 1; i--)
			{
				y = _vertexList[i].position.y;
				if (y > topY)
				{
					topY = y;
				}
				else if (y < bottomY)
				{
					bottomY = y;
				}
			}

			// Reciprocal of the height: bottom 0 and top 200 give 0.005, so a vertex at y 100 maps
			// to 0.5.
			var localHeight = 1f / (topY - bottomY);

			for (int i = count - 1; i >= 0; i--)
			{
				var uiVertex = _vertexList[i];
				// EndColor is at the bottom and StartColor at the top. Color32.Lerp clamps t, so
				// an Offset of 0.5 turns the whole lower half EndColor.
				uiVertex.color = Color32.Lerp(EndColor, StartColor, (uiVertex.position.y - bottomY) * localHeight - Offset);
				_vertexList[i] = uiVertex;
			}
			break;
		}
		case Type.Horizontal:
		{
			var leftX = _vertexList[0].position.x;
			var rightX = _vertexList[0].position.x;

			var x = 0f;
			for (int i = count - 1; i >= 1; i--)
			{
				x = _vertexList[i].position.x;
				if (x > rightX)
				{
					rightX = x;
				}
				else if (x < leftX)
				{
					leftX = x;
				}
			}

			var localWeight = 1f / (rightX - leftX);

			for (int i = count - 1; i >= 0; i--)
			{
				var uiVertex = _vertexList[i];
				// Horizontally StartColor is at the left, the reverse of the vertical order.
				uiVertex.color = Color32.Lerp(StartColor, EndColor, (uiVertex.position.x - leftX) * localWeight - Offset);
				_vertexList[i] = uiVertex;
			}
			break;
		}
		}
	}
}
