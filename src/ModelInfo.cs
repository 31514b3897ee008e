using UnityEngine;

/// <summary>
/// The footprint of a model prefab in cells when it lies horizontally; the model's name is its
/// object's name.
/// </summary>
public class ModelInfo : MonoBehaviour
{
    public int length;
    public int width;
}
