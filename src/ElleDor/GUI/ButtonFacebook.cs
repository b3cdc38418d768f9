using UnityEngine;

namespace ElleDor.GUI
{
    public class ButtonFacebook : MonoBehaviour
    {
        public string facebookprofile = "elledormedia";

        public void OnFacebookClicked()
        {
            #if UNITY_WEBGL && !UNITY_EDITOR
            WebGLPluginJS.OpenExternalURL("https://www.facebook.com/n/?" + facebookprofile);
            #else
            Application.OpenURL("https://www.facebook.com/n/?" + facebookprofile);
            #endif
        }
    }
}
