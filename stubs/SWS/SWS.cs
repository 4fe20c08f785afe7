// Stand-in for Simple Waypoint System (a small replacement): a path is its waypoint children, and
// splineMove walks them in straight lines at its speed each frame.
using UnityEngine;

namespace SWS
{
	public class PathManager : MonoBehaviour
	{
		public Transform[] waypoints
		{
			get
			{
				Transform[] w = new Transform[transform.childCount];
				for (int i = 0; i < w.Length; i++) w[i] = transform.GetChild(i);
				return w;
			}
		}
	}

	public class splineMove : MonoBehaviour
	{
		public PathManager pathContainer;
		public float speed = 5f;
		int next = -1;
		bool paused;

		public void StartMove()
		{
			Transform[] w = pathContainer.waypoints;
			transform.position = new Vector3(w[0].position.x, w[0].position.y, transform.position.z);
			next = 1;
			paused = false;
		}

		public void Pause() { paused = true; }
		public void Resume() { paused = false; }
		public void ChangeSpeed(float value) { speed = value; }

		void Update()
		{
			if (paused || next < 0 || pathContainer == null) return;
			Transform[] w = pathContainer.waypoints;
			float left = speed * Time.deltaTime;
			while (left > 0 && next < w.Length)
			{
				Vector3 p = transform.position;
				// Only x and y follow the waypoints, and the mover keeps its own z; the real
				// splineMove follows waypoint positions in all three axes.
				Vector2 d = new Vector2(w[next].position.x - p.x, w[next].position.y - p.y);
				float dist = d.magnitude;
				if (dist <= left)
				{
					transform.position = new Vector3(w[next].position.x, w[next].position.y, p.z);
					left -= dist;
					next++;
				}
				else
				{
					Vector2 m = d * (left / dist);
					transform.position = new Vector3(p.x + m.x, p.y + m.y, p.z);
					left = 0;
				}
			}
			if (next >= w.Length) next = -1;
		}
	}
}
