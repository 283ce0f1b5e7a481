/*
 * Ten seconds after Start, plays a one-off blink by scaling top and bottom on Y. The eyes close,
 * then reopen with teddy, knife and cover shown. They close again while those are hidden and the
 * knife entity is activated, then reopen to reveal it. Each step waits in the OnComplete of the
 * tween before it.
 */
using UnityEngine;
using DG.Tweening;

public class Level015Eye : MonoBehaviour
{
	public Transform top;
	public Transform bottom;
	public GameObject teddy;
	public GameObject knife;
    public GameObject cover;
	public Entity knifeEntity;

	private void Start()
	{
        Invoke("CloseEyes", 10);
	}

	void CloseEyes()
    {
		AudioManager.Instance.PlaySound("Fear");
		top.DOScaleY(1.05f, 1f);
		bottom.DOScaleY(1.05f, 1f).OnComplete(() => {
			teddy.SetActive(true);
			knife.SetActive(true);
            cover.SetActive(true);
			top.DOScaleY(0, 0.8f).SetDelay(1f);
			bottom.DOScaleY(0, 0.8f).SetDelay(1f).OnComplete(() => { 
				top.DOScaleY(1.05f, 0.3f).SetDelay(1f);
				bottom.DOScaleY(1.05f, 0.3f).SetDelay(1f).OnComplete(() => { 
					teddy.SetActive(false);
                    knife.SetActive(false);
                    cover.SetActive(false);
					knifeEntity.gameObject.SetActive(true);
					top.DOScaleY(0, 0.3f).SetDelay(1f);
					bottom.DOScaleY(0, 0.3f).SetDelay(1f);
				});
			});
		});
	}
}
