// Stand-in for the TJSDK ad SDK: there is no ad network here, so an ad is shown at once and
// reported as watched, unless noAd says that there is none.
using System;
using UnityEngine;

public class TJSDKBase
{
    public static readonly TJSDKBase Instance = new TJSDKBase();
    public bool noAd;

    public void ShowIncent(Action<bool> result, Action closed)
    {
        Debug.Log(noAd ? "TJSDK: no ad to show" : "TJSDK: rewarded ad shown and watched");
        result(!noAd);
        closed?.Invoke();
    }
}
