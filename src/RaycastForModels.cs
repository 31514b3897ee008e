/*
 * Subclass of RaycastManager with its own static Instance, set on Awake.
 */
using UnityEngine;

public class RaycastForModels : RaycastManager
{

	public static RaycastForModels Instance {get; private set;}
	
	private void Awake ()
	{
		Instance = this;
	}
}
