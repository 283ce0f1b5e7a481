/*
 * Runs a tilt maze: a click disables the door's collider and grows the maze to full scale before
 * releasing the ball. HideField, called when the ball reaches the top, freezes the ball, shrinks
 * the maze back, fades both sprites and completes the level.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level025Door : MonoBehaviour, IPointerClickHandler 
{
	public Rigidbody2D point;
	public Transform labirint;
	public LocationController controller;

	public void OnPointerClick (PointerEventData eventData)
	{
		ShowField ();
	}

	void ShowField()
	{
		GetComponent<Collider2D> ().enabled = false;
		labirint.transform.DOScale (1f, 0.5f).OnComplete (delegate {
			// Physics starts only after the grow tween ends, so the ball cannot roll while the
			// maze is still scaling.
			point.isKinematic = false;
		});
	}

	public void HideField()
	{
		point.isKinematic = true;
		labirint.transform.DOScale (0.23f, 0.5f).OnComplete (delegate {
			OpenDoor();
		});
	}

	void OpenDoor()
	{
		point.GetComponent<SpriteRenderer>().DOFade (0f, 0.8f);
		labirint.GetComponent<SpriteRenderer>().DOFade (0f, 0.8f);
		controller.CompleteLevel ();
	}
}
