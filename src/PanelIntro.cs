/*
 * Handles the ends of two intro animations. The first hides its intro object. The second opens the
 * terms-of-use panel and destroys the object two levels above this panel, not just the panel
 * itself.
 */
using UnityEngine;

public class PanelIntro : MonoBehaviour
{
    public GameObject introSueca;
    public GameObject introGameloop;

    public void OnGameloopIntroCompleted()
    {
        introGameloop.SetActive(false);
    }

    public void OnSuecaIntroCompleted()
    {
        CanvasManager.Instance.SetPanel("PanelTermOfUse");
        CanvasManager.Instance.DestroyGameObject(gameObject.transform.parent.gameObject.transform.parent.gameObject);
    }
}
