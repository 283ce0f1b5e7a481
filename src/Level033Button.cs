/*
 * While pressed, the line's y scale sweeps between 0 and 19 at 20 units per second. A second click
 * stops it and, if the length falls in one of three windows, fades in that window's point and then
 * asks the point controller to check. Each point fades in only from alpha 0, so repeats do
 * nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level033Button : MonoBehaviour, IPointerClickHandler 
{
	public Transform movingLine;
	bool isPressed;
	bool top;
	float lineLength;

	public Sprite activeBtn;
	public Sprite notActiveBtn;
	public SpriteRenderer[] points;
	public Level033PointController pointController;

	public void OnPointerClick (PointerEventData eventData)
	{
		AudioManager.Instance.PlaySound ("Tap");
		if (!isPressed) 
		{
			isPressed = true;
			GetComponent<SpriteRenderer>().sprite = activeBtn;
		}
		else
		{
			// Stopping keeps lineLength and top, so the next press resumes the sweep from where it
			// stopped.
			isPressed = false;
			GetComponent<SpriteRenderer>().sprite = notActiveBtn;

			// The windows 1.5–2.7, 7.3–8.6 and 13.5–15 map to points 0, 1 and 2; for example, a
			// stop at 8.0 lights points[1].
			if(lineLength > 1.5f && lineLength < 2.7f)
			{
				if(points[0].color.a == 0)
				{
					points [0].DOFade (1f, 0.3f).OnComplete (delegate {
						pointController.CheckPoints();
					});
				}
			}
			else if(lineLength > 7.3f && lineLength < 8.6f)
			{
				if(points[1].color.a == 0)
				{
					points [1].DOFade (1f, 0.3f).OnComplete (delegate {
						pointController.CheckPoints();
					});
				}
			}
			else if(lineLength > 13.5f && lineLength < 15f)
			{
				if(points[2].color.a == 0)
				{
					points [2].DOFade (1f, 0.3f).OnComplete (delegate {
						pointController.CheckPoints();
					});
				}
			}
		}
	}
	
	void Update () 
	{
		if (isPressed) 
		{
			if (!top)
			{
				// A full climb from 0 to 19 takes 0.95 s; lineLength can pass 19, or drop below 0,
				// by up to one frame's step before the direction flips.
				lineLength += Time.deltaTime*20f;
				movingLine.localScale = new Vector3 (movingLine.localScale.x, lineLength, 1f);
				if (lineLength >= 19f) 
				{
					top = true;
				}
			}
			else
			{
				lineLength -= Time.deltaTime*20f;
				movingLine.localScale = new Vector3 (movingLine.localScale.x, lineLength, 1f);
				if (lineLength <= 0f) 
				{
					top = false;
				}
			}
		}
	}
}
