using UnityEngine;

/// <summary>
/// Sits on the main camera; RESET puts the camera back where it stood when the scene woke.
/// </summary>
public class CamIntro : MonoBehaviour
{
    public static bool fin;

    static Transform cameraTransform;
    static Vector3 startPosition;
    static Quaternion startRotation;

    void Awake()
    {
        cameraTransform = transform;
        startPosition = transform.position;
        startRotation = transform.rotation;
    }

    public static void RESET()
    {
        cameraTransform.position = startPosition;
        cameraTransform.rotation = startRotation;
    }
}
