using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is global, as Unity's is, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the example's scene as the start does: a new launch on a save file of its own, and taps
/// written as the start reads them ("PushButton 3:1").
/// </summary>
public static class Play
{
    public static Scene NewGame()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", Path.Combine(Path.GetTempPath(), "roomescape-" + Guid.NewGuid() + ".txt"));
        return new Scene();
    }

    /// <summary>
    /// Taps each command in turn; every one must go through.
    /// </summary>
    public static Scene Taps(this Scene scene, params string[] commands)
    {
        foreach (string command in commands)
        {
            string[] words = command.Split(' ');
            Assert.Null(scene.Tap(words[0], words.Length > 1 ? words[1] : null));
        }
        return scene;
    }

    public static string At(GameObject thing)
    {
        return thing.transform.localPosition.ToString();
    }

    public static Sprite Shows(GameObject thing)
    {
        return thing.GetComponent<Image>().sprite;
    }

    public static List<string> Sounds()
    {
        return Engine.played.Select(c => c.name).ToList();
    }
}
