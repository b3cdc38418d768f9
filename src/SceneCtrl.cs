/*
 * Base for full-screen UI panels that fade a CanvasGroup in or out over 0.2 seconds, ignoring
 * timeScale, and accept raycasts only while fully opaque, so a panel in mid-fade cannot be
 * clicked.
 */
using UnityEngine;
using DG.Tweening;
[RequireComponent(typeof(CanvasGroup))]
public class SceneCtrl : MonoBehaviour, ICanvasRaycastFilter
{
    [HideInInspector]
    public CanvasGroup _cg;
    public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
    {
        return CG.alpha == 1;
    }
    public CanvasGroup CG
    {
        get
        {
            if (_cg == null)
            {
                _cg = GetComponent<CanvasGroup>();
            }
            if (_cg == null)
            {
                _cg = gameObject.AddComponent<CanvasGroup>();
            }
            return _cg;
        }
    }
    public virtual void OpenScene()
    {
        CG.DOKill();
        CG.alpha = 0;
        gameObject.SetActive(true);
        CG.DOFade(1, 0.2f).SetEase(Ease.Linear).SetUpdate(true);
    }
    public virtual void CloseScene()
    {
        // Fades from the current alpha without killing a running open tween, and deactivates the
        // object only when the fade completes.
        CG.DOFade(0, 0.2f).SetEase(Ease.Linear).SetUpdate(true).OnComplete(() =>
        {
            gameObject.SetActive(false);
        });
    }
}
