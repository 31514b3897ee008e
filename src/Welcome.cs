using UnityEngine;

/// <summary>
/// The turn targets of the level being played: gold, silver and bronze.
/// </summary>
public class Welcome : MonoBehaviour
{
    public static int g;
    public static int s;
    public static int b;
}
