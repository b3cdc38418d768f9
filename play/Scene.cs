using UnityEngine;
using UnityEngine.UI;
using ElleDor.GUI;

/// <summary>
/// What the Unity scene would hold, built in code. play/ and the tests load it from here.
/// </summary>
public static class Scene
{
    public static void Load()
    {
        Engine.Reset();
        var item = new GameObject("shopSkin");
        Engine.Register("skins/shopSkin", item);
        item.AddComponent<ShopSkinItem>();
        Child("name", item.transform).gameObject.AddComponent<Text>();
        Child("price", item.transform).gameObject.AddComponent<Text>();

        // The screens start inactive, so each wakes when SceneManager first opens it.
        var canvas = new GameObject("MainCanvas").transform;
        for (int i = 0; i < (int)SceneManager.SceneName.none; i++)
        {
            var screen = Child(((SceneManager.SceneName)i).ToString(), canvas).gameObject;
            screen.SetActive(false);
            if (i == (int)SceneManager.SceneName.Health)
                screen.AddComponent<HealthScence>();
            else if (i != (int)SceneManager.SceneName.SkinShop)
                screen.AddComponent<SceneCtrl>();
        }
        Label("Score", canvas.Find("InGame"), GameManager.DataType.Score);
        var start = canvas.Find("StartGame");
        Label("Gold", start, GameManager.DataType.Gold);
        Label("ScoreRecord", start, GameManager.DataType.ScoreRecord);
        var facebook = Child("Facebook", start).gameObject;
        facebook.AddComponent<Button>().onClick.AddListener(facebook.AddComponent<ButtonFacebook>().OnFacebookClicked);
        var rate = Child("Rate", start).gameObject;
        rate.AddComponent<Button>().onClick.AddListener(rate.AddComponent<ButtonRate>().OnRatingClicked);

        var shop = canvas.Find("SkinShop");
        Child("closeBtn", shop).gameObject.AddComponent<Button>();
        Child("watchBtn", shop).gameObject.AddComponent<Button>();
        var shopScence = shop.gameObject.AddComponent<ShopScence>();
        shopScence.coinText = Label("Gold", shop, GameManager.DataType.Gold);
        shopScence.adsInfo = Child("adsInfo", shop).gameObject.AddComponent<Text>();
        shopScence.skinParentTrans = Child("skins", shop);

        var toast = Child("Toast", new GameObject("ToastCanvas").transform).gameObject.AddComponent<Text>();
        toast.gameObject.SetActive(false);
        var managers = new GameObject("Managers");
        managers.SetActive(false);
        managers.AddComponent<SceneManager>().MainCanvas = canvas;
        managers.AddComponent<GameManager>();
        managers.AddComponent<GameAddSet>().toast = toast;
        managers.AddComponent<SoundManager>();
        managers.SetActive(true);

        new GameObject("Sphere");
        var camera = new GameObject("Main Camera");
        camera.transform.position = new Vector3(0, 5, -10);
        camera.AddComponent<Camera>();
        camera.AddComponent<cameraScript>();
        var gem = new GameObject("Gem");
        gem.transform.position = new Vector3(2, 1, 0);
        gem.AddComponent<gemHover>();
        gem.AddComponent<gemRotate>();
        new GameObject("Particle").AddComponent<particleScript>();
        // The first frames: the game opens on StartGame, faded in.
        Engine.Run(0.25f);
    }

    static Transform Child(string name, Transform parent)
    {
        var child = new GameObject(name).transform;
        child.SetParent(parent);
        return child;
    }

    static Text Label(string name, Transform parent, GameManager.DataType type)
    {
        var label = Child(name, parent).gameObject;
        label.AddComponent<ShowGameData>().Type = type;
        return label.AddComponent<Text>();
    }
}
