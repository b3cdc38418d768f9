using UnityEngine;


namespace ElleDor.GUI
{
    public class ButtonRate : MonoBehaviour
    {
        //No WebGL, joga pro google play

        public string itunesID;
        string storeURL;

        public string googlePlayID = "com.elleDor.woodChopper";

        public void OnRatingClicked()
        {
            storeURL = ("https://play.google.com/store/apps/details?id=" + googlePlayID);
            #if UNITY_WEBGL && !UNITY_EDITOR
            WebGLPluginJS.OpenExternalURL(storeURL);
            #else
            Application.OpenURL(storeURL);
            #endif
        }
    }
}
