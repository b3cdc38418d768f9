/*
 * Lazily finds a scene SoundManager for subclasses, caching it so the search repeats only while
 * none is found.
 */
using UnityEngine;

public class ManagerBase : MonoBehaviour {

	#region mono

    private SoundManager _soundManager;
    public SoundManager soundManager {
        get {
            if (_soundManager == null) {
                _soundManager = FindObjectOfType<SoundManager>();
            }
            return _soundManager;
        }
    }

    #endregion

}
