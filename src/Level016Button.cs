/*
 * Each tap shows the next of four screenParts in turn, wrapping from the fourth back to the first.
 * The collider is switched off during the 0.1 s fade and switched back on when the fade completes,
 * so a new tap has to wait for the current fade.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level016Button : MonoBehaviour, IPointerClickHandler
{
	public SpriteRenderer[] screenParts;
	int screenPartNumber;
    public Keyboard keyController;

	public void OnPointerClick(PointerEventData eventData)
    {
		AudioManager.Instance.PlaySound("Tap");
		GetComponent<Collider2D>().enabled = false;

		// screenPartNumber steps through 0, 1, 2 and 3, then returns to 0. screenParts needs at
		// least four entries; any extra entries are hidden by HideParts but never shown here.
		switch(screenPartNumber)
        {
            case 0:
				HideParts();
				screenParts[0].DOFade(1, 0.1f).OnComplete(() => {
					GetComponent<Collider2D>().enabled = true;
				});
				screenPartNumber += 1;
                break;
			case 1:
				HideParts();
				screenParts[1].DOFade(1, 0.1f).OnComplete(() => {
					GetComponent<Collider2D>().enabled = true;
				});
				screenPartNumber += 1;
                break;
			case 2:
				HideParts();
				screenParts[2].DOFade(1, 0.1f).OnComplete(() => {
					GetComponent<Collider2D>().enabled = true;
				});
				screenPartNumber += 1;
                break;
			case 3:
				HideParts();
				screenParts[3].DOFade(1, 0.1f).OnComplete(() => {
					GetComponent<Collider2D>().enabled = true;
				});
				screenPartNumber = 0;
                break;
        }
    }

    void HideParts()
    {
		for(int i = 0;i<screenParts.Length;i++)
        {
			screenParts[i].DOFade(0, 0.1f);
        }
    }
}
