using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Runs the routines of a context's commands, one step each Update (driven by _cCoManagerDriver). A
/// routine may yield null (next update), another routine, or the handle StartCoroutine returned.
/// </summary>
public class CoroutinesManager
{
	/// <summary>
	/// A running routine; yielding it waits for its end.
	/// </summary>
	public class Routine
	{
		internal IEnumerator body;
		internal Routine waitingOn;
		internal Routine waiter;
		internal int lastUpdate = -1;
		public bool done;
	}

	private List<Routine> running = new List<Routine>();
	private int updates;

	/// <summary>
	/// The routine's first step runs at once.
	/// </summary>
	public Routine StartCoroutine(IEnumerator body)
	{
		Routine r = new Routine();
		r.body = body;
		running.Add(r);
		step(r);
		return r;
	}

	public void Update()
	{
		updates++;
		foreach (Routine r in running.ToArray())
		{
			if (r.lastUpdate != updates)
			{
				step(r);
			}
		}
	}

	private void step(Routine r)
	{
		if (r.done || (r.waitingOn != null && !r.waitingOn.done))
		{
			return;
		}
		r.waitingOn = null;
		r.lastUpdate = updates;

		if (!r.body.MoveNext())
		{
			r.done = true;
			running.Remove(r);
			// The routine waiting for this one goes on in the same update.
			if (r.waiter != null)
			{
				step(r.waiter);
			}
			return;
		}

		object current = r.body.Current;
		if (current is IEnumerator)
		{
			current = StartCoroutine((IEnumerator)current);
		}
		Routine other = current as Routine;
		if (other != null && !other.done)
		{
			r.waitingOn = other;
			other.waiter = r;
		}
	}
}
