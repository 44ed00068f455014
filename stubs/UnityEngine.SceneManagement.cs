// Plain stand-in for Unity's scene manager: records the requested scene, which the start loads after the frame.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static string requested;
    /// <summary>
    /// Only records the name; Unity loads the scene itself.
    /// </summary>
    public static void LoadScene(string name) => requested = name;
}
