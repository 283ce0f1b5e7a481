/*
 * Each tap toggles a lever between up and down. While it is down, device tilt slides its desk
 * along x within a clamped range. Raising it with the desk pushed past 0.7 on either side marks it
 * correct and asks the controller to check both levers.
 */
using UnityEngine;
using UnityEngine.EventSystems;

//Electro lever.
public class Level019Lever : MonoBehaviour, IPointerClickHandler
{
    public Sprite upLeverSprite, downLeverSprite;
    public Transform desk;

    public bool isCorrect;

    public Level019LeverController leverController;

    public int LeverState { get; private set; }

    public void OnPointerClick(PointerEventData eventData)
    {
        AudioManager.Instance.PlaySound("Tap");
        // LeverState 0 means up and 1 means down; lowering the lever always clears isCorrect.
        switch (LeverState)
        {
            case 0:
                GetComponent<SpriteRenderer>().sprite = downLeverSprite;
                LeverState++;
                isCorrect = false;
                break;
            case 1:
                GetComponent<SpriteRenderer>().sprite = upLeverSprite;
                LeverState = 0;
                // Correctness is only set when the lever goes up: a desk at x = -0.75 counts, but
                // one at -0.5 does not.
                if (desk.localPosition.x < -0.7f || desk.localPosition.x > 0.7f)
                {
                    isCorrect = true;
                    leverController.CheckLevers();
                }
                break;
        }
    }

    private void Update()
    {
        // Update compares sprites rather than LeverState, so the down sprite alone decides whether
        // the desk moves.
        if (GetComponent<SpriteRenderer>().sprite == downLeverSprite)
        {
            // The desk named LeftDesk is kept in [-0.8, 0] and any other desk in [0, 0.8]. A desk
            // found past a limit is snapped to it for that frame instead of being moved.
            if (desk.name.Equals("LeftDesk"))
            {
                if (desk.transform.localPosition.x > 0)
                {
                    desk.transform.localPosition = new Vector3(0, desk.transform.localPosition.y, -0.01f);
                }
                else if (desk.transform.localPosition.x < -0.8f)
                {
                    desk.transform.localPosition = new Vector3(-0.8f, desk.transform.localPosition.y, -0.01f);
                }
                else
                {
                    // The step is tilt x divided by 50 per frame, so a tilt of 0.5 moves the desk
                    // 0.01 units each frame; z is pinned to -0.01.
                    desk.transform.localPosition = new Vector3(desk.transform.localPosition.x + (Input.acceleration.x / 50), desk.transform.localPosition.y, -0.01f);
                }
            }
            else
            {
                if (desk.transform.localPosition.x < 0)
                {
                    desk.transform.localPosition = new Vector3(0, desk.transform.localPosition.y, -0.01f);
                }
                else if (desk.transform.localPosition.x > 0.8f)
                {
                    desk.transform.localPosition = new Vector3(0.8f, desk.transform.localPosition.y, -0.01f);
                }
                else
                {
                    desk.transform.localPosition = new Vector3(desk.transform.localPosition.x + (Input.acceleration.x / 50), desk.transform.localPosition.y, -0.01f);
                }
            }
        }
    }
}
