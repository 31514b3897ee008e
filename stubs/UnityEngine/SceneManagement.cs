// Stand-in for the UnityEngine.SceneManagement namespace: GameManager only imports it, so one empty
// type lets the import compile. Not Unity's code.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
    }
}
