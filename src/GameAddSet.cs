using UnityEngine;
using UnityEngine.UI;

public enum AdsState
{
    All,
    None
}

public class GameAddSet : MonoBehaviour
{
    /// <summary>
    /// None hides the shop's ad button.
    /// </summary>
    public static AdsState adsState = AdsState.All;
    public static GameAddSet Instance;
    public Text toast;
    void Awake()
    {
        Instance = this;
    }
    /// <summary>
    /// Shows the message and hides it again after two seconds.
    /// </summary>
    public void ToastText(string message)
    {
        toast.text = message;
        toast.gameObject.SetActive(true);
        StartCoroutine(MyFunction.DelayDo(() => { toast.gameObject.SetActive(false); }, 2f));
    }
}
