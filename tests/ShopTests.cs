/*
 * Drives the skin shop through the loaded scene: building items from SkinConfig, the watch-ad
 * reward and its limit of 10, the ad button's visibility under AdsState, and the coin punch.
 * OpenShop switches with ChangeTo and waits 1.2 s, after which taps on the new screen pass, so
 * each test can tap straight away.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : SceneTest
{
    static string TextAt(string path) => Canvas(path).GetComponent<Text>().text;

    static Text Toast => GameAddSet.Instance.toast;

    static void OpenShop()
    {
        Manager.ChangeTo(SceneManager.SceneName.SkinShop);
        Engine.Run(1.2f);
    }

    [Fact]
    public void ShopBuildsAnItemPerSkinShowingBoughtOnesAndDestroysThemOnClose()
    {
        // Marking skin1 bought makes the item at index 1 show the bought label in place of its
        // price.
        PlayerPrefs.SetInt("skin1", 1);
        OpenShop();
        var skins = SkinConfig.Instance.Infos;
        Assert.Equal(skins.Count, Canvas("SkinShop/skins").childCount);
        Assert.Equal(skins[0].Name, TextAt("SkinShop/skins/shopSkin(Clone)/name"));
        Assert.Equal(skins[0].Price.ToString(), TextAt("SkinShop/skins/shopSkin(Clone)/price"));
        Assert.Equal("已购买", Canvas("SkinShop/skins").GetChild(1).Find("price").GetComponent<Text>().text);
        // The ad count is shown as watched out of 10.
        Assert.EndsWith(" 0/10", TextAt("SkinShop/adsInfo"));
        Assert.True(Tap("SkinShop/closeBtn"));
        Engine.Run(0.3f);
        Assert.Equal(0, Canvas("SkinShop/skins").childCount);
        Assert.Equal(SceneManager.SceneName.StartGame, SceneManager.CurrentScene);
    }

    [Fact]
    public void WatchedAdGrantsFiveGoldAndTheCountIsReadBackOnReload()
    {
        OpenShop();
        Assert.True(Tap("SkinShop/watchBtn"));
        Assert.Equal("5", TextAt("SkinShop/Gold"));
        Assert.EndsWith(" 1/10", TextAt("SkinShop/adsInfo"));
        Assert.Equal("恭喜获得5金币", Toast.text);
        // The toast is hidden again by 2.1 s.
        Engine.Run(2.1f);
        Assert.False(Toast.gameObject.activeSelf);
        GameManager.ADTimes = 0;
        // ADTimes is zeroed only in memory; reloading restores 1 and the gold from PlayerPrefs.
        Scene.Load();
        Assert.Equal(1, GameManager.ADTimes);
        Assert.Equal("5", TextAt("StartGame/Gold"));
    }

    [Fact]
    public void NoAdOrTenOfTenGrantsNothing()
    {
        OpenShop();
        TJSDKBase.Instance.noAd = true;
        Tap("SkinShop/watchBtn");
        // With noAd set, the tap only shows a toast.
        Assert.Equal("暂无广告", Toast.text);
        TJSDKBase.Instance.noAd = false;
        GameManager.ADTimes = 10;
        Tap("SkinShop/watchBtn");
        // At 10 of 10 the tap grants no gold and the count stays at 10.
        Assert.Equal(0, GameManager.Gold);
        Assert.Equal(10, GameManager.ADTimes);
    }

    [Fact]
    public void AdButtonHiddenForAdsStateNoneAndShownAgainForAll()
    {
        GameAddSet.adsState = AdsState.None;
        OpenShop();
        Assert.False(Canvas("SkinShop/watchBtn").gameObject.activeSelf);
        GameAddSet.adsState = AdsState.All;
        Tap("SkinShop/closeBtn");
        // The button's visibility is read when the shop opens, so the shop is reopened after
        // AdsState changes.
        OpenShop();
        Assert.True(Canvas("SkinShop/watchBtn").gameObject.activeSelf);
    }

    [Fact]
    public void CoinPunchEndsAtScaleOneWhenCalledAgainMidway()
    {
        OpenShop();
        var coin = ShopScence.Instance.coinText.transform;
        ShopScence.Instance.DoCoin();
        Engine.Run(0.3f);
        Assert.NotEqual(Vector3.one, coin.localScale);
        // A second call midway restarts the punch, which still settles at scale one 0.6 s later.
        ShopScence.Instance.DoCoin();
        Engine.Run(0.6f);
        Assert.Equal(Vector3.one, coin.localScale);
    }
}
