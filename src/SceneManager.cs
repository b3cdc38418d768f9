/*
 * Keeps a stack of open UI panels, found under MainCanvas by enum name, and switches between them.
 * ChangeTo fades in a full-screen click blocker, closes every open panel, opens the target, runs
 * the caller's action, then fades the blocker out and re-enables clicks. OpenScene pushes onto the
 * static SceneList, whose top and second entries give CurrentScene and LastScene.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine.UI;

public class SceneManager : MonoBehaviour
{
    public enum SceneName
    {
        InGame = 0,
        StartGame = 1,
        RulePanel = 2,
        GameOver = 3,
        SkinShop = 4,
        Health = 5,
        Gift = 6,
        Rate = 7,
        none = 8
    }
    public static SceneManager instance;
    public Transform MainCanvas;
    public SceneCtrl[] Scenes;
    public static List<SceneName> SceneList = new List<SceneName>();
    private GameObject ForbidClickObj;
    public static SceneName NextScene;
    public static SceneName LastChangeScene;
    public static SceneName CurrentScene
    {
        get
        {
            if (SceneList.Count == 0)
            {
                return SceneName.none;
            }
            else
            {
                return SceneList[SceneList.Count - 1];
            }
        }
    }
    public static SceneName LastScene
    {
        get
        {
            if (SceneList.Count <= 1)
            {
                return SceneName.none;
            }
            else
            {
                return SceneList[SceneList.Count - 2];
            }
        }
    }
    void Awake()
    {
        instance = this;
        // Each value below none must name a direct child of MainCanvas carrying a SceneCtrl, or
        // this loop throws; the array is indexed by the enum value.
        Scenes = new SceneCtrl[(int)SceneName.none];
        for (int i = 0; i < (int)SceneName.none; i++)
        {
            Scenes[i] = MainCanvas.Find(((SceneName)i).ToString()).GetComponent<SceneCtrl>();
        }
        // The blocker is a 1080 by 1920 image, transparent at first, placed last among
        // MainCanvas's children and forward at z -20, so while active it catches every click.
        ForbidClickObj = new GameObject();
        ForbidClickObj.name = "ForbidClick";
        ForbidClickObj.AddComponent<Image>().color = new Color(1, 1, 1, 0);
        ForbidClickObj.GetComponent<RectTransform>().sizeDelta = new Vector2(1080, 1920);
        ForbidClickObj.transform.SetParent(MainCanvas);
        ForbidClickObj.transform.SetAsLastSibling();
        ForbidClickObj.transform.localPosition = Vector3.zero;
        ForbidClickObj.transform.SetLocalPositionZ(-20);
        ForbidClickObj.SetActive(false);
    }
    public void ChangeTo(SceneName scenename, System.Action _action = null)
    {
        StartCoroutine(IE_ChangeScene(scenename, _action));
    }
    IEnumerator IE_ChangeScene(SceneName scenename, System.Action _action = null)
    {
        ForbidClick(true);
        float v = 0;
        DOTween.To(() => v, (x) => v = x, 1, 0.4f).OnUpdate(() =>
        {
            ForbidClickObj.GetComponent<Image>().SetImageA(v);
        });
        // Waits 0.5 seconds, longer than the 0.4-second fade-in, so the swap happens behind a
        // fully opaque white blocker.
        yield return new WaitForSeconds(0.5f);
        LastChangeScene = CurrentScene;
        CloseAll();
        this.OpenScene(scenename);
        if (_action != null)
        {
            _action();
        }
        DOTween.To(() => v, (x) => v = x, 0, 0.5f).SetEase(Ease.Linear).SetDelay(0.1f).OnUpdate(() =>
        {
            ForbidClickObj.GetComponent<Image>().SetImageA(v);
        }).OnComplete(() =>
        {
            ForbidClick(false);
        });
    }
    public void OpenScene(SceneName scenename)
    {
        SceneList.Add(scenename);
        // Each newer panel sits further forward: the first open panel gets z 0, the second -2, the
        // third -4.
        Scenes[(int)scenename].transform.SetPositionZ(-SceneList.Count * 2 + 2);
        // childCount - 2 places the panel just below the last child, keeping the blocker, made
        // last in Awake, on top.
        Scenes[(int)scenename].transform.SetSiblingIndex(MainCanvas.childCount - 2);
        StartCoroutine(CantClick(0.2f));
        Scenes[(int)scenename].OpenScene();
    }
    IEnumerator CantClick(float t)
    {
        // A blocker that already has alpha means ChangeTo is mid-transition; leaving early keeps
        // this timer from switching it off too soon.
        if (ForbidClickObj.GetComponent<Image>().color.a > 0)
            yield break;
        ForbidClick(true);
        yield return new WaitForSeconds(t);
        ForbidClick(false);
    }
    public void ForbidClick(bool isforbid)
    {
        ForbidClickObj.SetActive(isforbid);
    }
    public void CloseScene(SceneName scenename)
    {
        if (!SceneList.Contains(scenename))
        {
            return;
        }
        Scenes[(int)scenename].CloseScene();
        // Remove takes out only the first matching entry if the same scene was opened twice.
        SceneList.Remove(scenename);
    }
    public void CloseAll()
    {
        foreach (var item in SceneList)
        {
            Scenes[(int)item].CloseScene();
        }
        SceneList.Clear();
    }
}
