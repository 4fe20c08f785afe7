// Stand-in for 2D Toolkit's renderer components: they hold their values; there is no art, so an
// animation clip plays for one frame.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public Color color = Color.white;
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	int playFrame = -1;

	/// <summary>The name of the clip played last.</summary>
	public string clipName;

	public bool Playing { get { return clipName != null && playFrame == Time.frameCount; } }

	public void Play(string name)
	{
		clipName = name;
		playFrame = Time.frameCount;
	}

	public void StopAndResetFrame() { playFrame = -1; }
}

public class tk2dUIProgressBar : MonoBehaviour
{
	public float Value;
}

public class tk2dCameraAnchor : MonoBehaviour
{
	public Camera AnchorCamera;
}

public class tk2dSpriteCollectionData : MonoBehaviour { }

namespace tk2dRuntime.TileMap
{
	/// <summary>Marker: the game names this namespace in a using and takes nothing from it.</summary>
	public static class BuilderUtil { }
}
