/*
 * Shows and hides a window by fading its CanvasGroup. Initialize leaves it transparent and
 * inactive. Show activates it and fades alpha to 1 over half a second, and Hide fades it to 0 and
 * deactivates it when the tween ends. Close passes control to UIManager, which pops its window
 * stack.
 */
using UnityEngine;
using DG.Tweening.Core;
using DG.Tweening;

[RequireComponent(typeof(CanvasGroup))]
public class UIWindow : UIWidget {

    CanvasGroup canvasGroup;

    /// <summary>
    /// Set true when Show starts, but false only after the hide fade completes.
    /// </summary>
    public bool visible {
        get;
        private set;
    }

    private CanvasGroup GetCanvas() {
        if (this.canvasGroup == null) {
            this.canvasGroup = this.GetComponent<CanvasGroup>();
        }
        return this.canvasGroup;
    }

    public override void Hide() {
        this.GetCanvas().DOFade(0f, 0.5f).OnComplete(() => {
            this.gameObject.SetActive(false);
            this.visible = false;
        });
    }

    public override void Show() {
        this.gameObject.SetActive(true);
        this.visible = true;
        this.GetCanvas().DOFade(1f, 0.5f);
    }

    public override void Initialize() {
        this.transform.position = Vector3.zero;
        this.transform.localScale = Vector3.one;
        this.GetCanvas().alpha = 0f;
        this.gameObject.SetActive(false);
    }

    public override void OnWidgetEnable() {
    }

    public void Close() {
        UIManager.Instance.CloseWindow();
    }
}
