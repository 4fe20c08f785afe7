/*
 * On init, adds the PathManager of each sibling object that has one to availablePaths.
 */
using System.Collections.Generic;
using turkey;
using UnityEngine;
using SWS;

public class gm_vPathsManager : _vBase
{
	public List<PathManager> availablePaths = new List<PathManager>();

	public override void init()
	{
		base.init();

		// Walks only the parent's direct children, which include this object itself.
		foreach (Transform child in transform.parent)
		{
			PathManager pm = child.GetComponent<PathManager>();
			if (pm != null)
			{
				availablePaths.Add(pm);
			}
		}
	}

	void Update()
	{
	
	}
}
