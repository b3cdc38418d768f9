/*
 * Skin shop panel: each time it is enabled it rebuilds one item per SkinConfig entry from the
 * shopSkin prefab, stores the objects in GameManager.Instance.skinList, and shows or hides the
 * rewarded-ad button from GameAddSet.adsState. Disabling destroys those items. The ad button
 * grants 5 gold per successful view, up to 10 views, and saves the count under the ADTimes key.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.Events;

public class ShopScence : SceneCtrl
{
    private Button closeBtn;
    private Button watchAdsBtn;
    public Transform skinParentTrans;
    private static ShopScence _instance;
    public static ShopScence Instance
    {
        get
        {
            return _instance;
        }
        set
        {
            _instance = value;
        }
    }
    public Text coinText;
    public Text adsInfo;
    private void Awake()
    {
        Instance = this;
        // The children closeBtn and watchBtn must exist under this object, or Awake throws.
        closeBtn = transform.Find("closeBtn").GetComponent<Button>();
        closeBtn.onClick.AddListener(() =>
        {
            CloseSkinShop();
        });
        watchAdsBtn = transform.Find("watchBtn").GetComponent<Button>();
        watchAdsBtn.onClick.AddListener(() =>
        {
            WatchAds();
        });
    }

    void OnEnable()
    {
        SetSkinShow();
        // With AdsState.None the ad button is hidden, with All it is shown again.
        switch (GameAddSet.adsState)
        {
            case AdsState.All:
                {
                    watchAdsBtn.gameObject.SetActive(true);
                }
                break;
            case AdsState.None:
                {
                    watchAdsBtn.gameObject.SetActive(false);
                }
                break;
        }
    }
    /// <summary>
    /// Set after the first build and never cleared, so every later disable destroys by index the
    /// items built in the latest enable.
    /// </summary>
    private bool isCreate = false;
    private void OnDisable()
    {
        if (isCreate)
        {
            for (int i = 0; i < SkinConfig.Instance.Infos.Count; i++)
            {
                // Relies on skinList holding at least as many entries as SkinConfig has infos, as
                // SetSkinShow leaves it.
                Destroy(GameManager.Instance.skinList[i]);
            }
        }
    }
    void CloseSkinShop()
    {
        // Swaps panels directly, without ChangeTo's blocker fade.
        SceneManager.instance.CloseScene(SceneManager.SceneName.SkinShop);
        SceneManager.instance.OpenScene(SceneManager.SceneName.StartGame);
    }
    void SetSkinShow()
    {
        adsInfo.text = "观看广告得金币            " + GameManager.ADTimes + "/10";
        // Clearing drops references only; the previous objects were destroyed in OnDisable.
        GameManager.Instance.skinList.Clear();
        for (int i = 0; i < SkinConfig.Instance.Infos.Count; i++)
        {
            int tempid = SkinConfig.Instance.Infos[i].Index;
            int tempprice = SkinConfig.Instance.Infos[i].Price;
            string tempname = SkinConfig.Instance.Infos[i].Name;
            bool buyed;
            // A stored value of 1 means bought. Any other value, including a missing key, means
            // not bought.
            if (PlayerPrefs.GetInt("skin" + tempid) == 1)
            {
                buyed = true;
            }
            else
            {
                buyed = false;
            }
            SkinInfo skin = new SkinInfo(tempid, tempprice, buyed, tempname);
            // Each item is loaded from Resources, parented under skinParentTrans and then filled
            // through ShopSkinItem.InitSkin.
            GameObject _skinGO = Instantiate(Resources.Load("skins/shopSkin"), skinParentTrans) as GameObject;
            _skinGO.GetComponent<ShopSkinItem>().InitSkin(skin);
            GameManager.Instance.skinList.Add(_skinGO);
        }
        isCreate = true;
    }
    public void DoCoin()
    {
        coinText.transform.DOKill();
        coinText.transform.localScale = Vector3.one;
        // Punches the coin label's scale by 0.3 over 0.6 seconds, then forces it back to 1;
        // killing first keeps repeated rewards from compounding the scale.
        coinText.transform.DOPunchScale(Vector3.one * 0.3f, 0.6f, 10, 1f).OnComplete(() => { coinText.transform.localScale = Vector3.one; });
    }
    void WatchAds()
    {
        // Blocks at 10 of 10, the limit that adsInfo shows.
        if (GameManager.ADTimes >= 10)
        {
            return;
        }
        TJSDKBase.Instance.ShowIncent((success) =>
        {
            if (success)
            {
                GameManager.ADTimes++;
                // Counter, gold and label change only on success, and the count is written to
                // PlayerPrefs so it persists.
                GameManager.Gold = GameManager.Gold + 5;
                DoCoin();
                adsInfo.text = "观看广告得金币            " + GameManager.ADTimes + "/10";
                PlayerPrefs.SetInt("ADTimes", GameManager.ADTimes);
                GameAddSet.Instance.ToastText("恭喜获得5金币");
            }
            else
            {
                GameAddSet.Instance.ToastText("暂无广告");
            }
        }, null);
    }
}
