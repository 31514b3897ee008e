/*
 * Finds the collider on raycastLayers under the mouse within maxDistance of raycastCamera. The hit
 * GameObject, or null on a miss, stays in RaycastedGameObject until the next Raycast.
 */
using UnityEngine;

public class RaycastManager : MonoBehaviour
{
	public Camera raycastCamera;
	public LayerMask raycastLayers;
	
	public float maxDistance = 100f;

	public static RaycastManager Instance {get; private set;}

	public GameObject RaycastedGameObject {get; private set;}
	
	private void Awake ()
	{
		Instance = this;
	}
	
	public GameObject Raycast()
	{
		RaycastedGameObject = null;
		RaycastHit hit;
		Ray ray = raycastCamera.ScreenPointToRay(Input.mousePosition);
		if (Physics.Raycast(ray, out hit, maxDistance, raycastLayers))
		{
			RaycastedGameObject = hit.collider.gameObject;
		}
		return RaycastedGameObject;
	}
}
