/*
 * Runs a fishing rod through a click-driven cycle: clicks on a dry rod either clear the first
 * catch, collect the second into the inventory, or cast. A cast waits 1 to 3.6 s, then Nibble bobs
 * the float and opens a 1.8 s window with isCaught set. A click in the water pulls the rod back
 * and, inside that window, shows the next catch by catchId.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level030Udochka : MonoBehaviour, IPointerClickHandler 
{
	public bool inWater;
	public bool isCaught;
	float timeToNibble;
	public GameObject[] catchs;
	int catchId;
	
	public void OnPointerClick (PointerEventData eventData)
	{
		if (!inWater) 
		{
			if (catchs [0].activeSelf) 
			{
				AudioManager.Instance.PlaySound ("Tap");
				catchs [0].SetActive (false);
			}
			else if(catchs [1].activeSelf)
			{
				catchs [1].GetComponent<Entity>().PushToInventory(false);
				gameObject.SetActive(false);
				enabled = false;
			}
			else
			{
				// With floats, Random.Range includes both ends, so the bite comes 1 to 3.6 s after
				// the float lands.
				timeToNibble = Random.Range (1f, 3.6f);
				transform.DOLocalMoveY (-1.37f, 0.5f).OnComplete (delegate {
					AudioManager.Instance.PlaySound ("Water");
					inWater = true;
					Invoke ("Nibble", timeToNibble);
				});
			}
		}
		else
		{
			if(isCaught)
			{
				catchs[catchId].SetActive(true);
				catchId++;
			}
			AudioManager.Instance.PlaySound ("Tap");
			// Kills the cast or bob tween; CancelInvoke drops any pending Nibble or CancelNibble,
			// so a pulled rod cannot bob or flag a catch later.
			transform.DOKill();
			transform.DOLocalMove(new Vector3(-0.89f, 0, -0.1f), 0.5f).OnComplete (delegate {
				inWater = false;
			});
			isCaught = false;
			CancelInvoke();
		}
	}
	
	void Nibble()
	{
		// Six yoyo loops of 0.5 s dip 0.1 and return three times, taking 3 s, before the float
		// sinks 0.2 for the bite.
		transform.DOLocalMoveY(transform.localPosition.y - 0.1f, 0.5f).SetLoops(6, LoopType.Yoyo).OnComplete(delegate{
			transform.DOLocalMoveY(transform.localPosition.y - 0.2f, 0.3f);
			isCaught = true;
			Invoke("CancelNibble", 1.8f);
		});
	}
	
	void CancelNibble()
	{
		isCaught = false;
		transform.DOLocalMoveY(transform.localPosition.y + 0.2f, 1f);
	}
}
