using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The tests share the engine's static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from cleared PlayerPrefs, the game's and the ad stand-in's defaults, and
/// play's scene freshly loaded, opened on StartGame.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        PlayerPrefs.DeleteAll();
        SceneManager.SceneList.Clear();
        GameAddSet.adsState = AdsState.All;
        TJSDKBase.Instance.noAd = false;
        Scene.Load();
    }

    protected static SceneManager Manager => SceneManager.instance;

    protected static Transform Canvas(string path) => Manager.MainCanvas.Find(path);

    protected static bool Tap(string path) => Engine.Tap(Canvas(path).GetComponent<Button>());
}
