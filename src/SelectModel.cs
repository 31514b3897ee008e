using UnityEngine;

/// <summary>
/// Selection is handled by a left click raycast. The highlight object is moved to the hit object
/// and shown.
/// </summary>
public class SelectModel : MonoBehaviour {

	public GameObject currentModelFX;

	public ModelInfo CurrentModel;

	private void Start()
	{
		Clear();
	}

	private void Update()
	{
		// GetMouseButtonDown is reset each rendered frame, so it is checked once a frame.
		if (Input.GetMouseButtonDown(0))
		{
			GameObject obj = RaycastForModels.Instance.Raycast();
			if (obj != null)
			{
				this.CurrentModel = obj.GetComponentInChildren<ModelInfo>();
				this.currentModelFX.transform.position = obj.transform.position;
				this.currentModelFX.SetActiveRecursively(true);
			}
		}
	}

	/// <summary>
	/// Start calls this, so currentModelFX must be assigned before then.
	/// </summary>
	public void Clear() {
		this.CurrentModel = null;
		this.currentModelFX.SetActiveRecursively(false);
	}
}
