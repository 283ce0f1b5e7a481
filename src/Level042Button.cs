/*
 * Toggles the fan: each click flips fanPowerState between 0 and 1 and turns the fan Animator on or
 * off to match. Level042Ball reads fanPowerState to decide whether the fan lifts the ball.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Level042Button : MonoBehaviour, IPointerClickHandler
{
    public Animator fan;
    
    public int fanPowerState { get; private set; }

    void Start()
    {
        fanPowerState = 0;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        FanPower();
        AudioManager.Instance.PlaySound("Tap");
    }

    void FanPower()
    {
        switch (fanPowerState)
        {
            case 0:
                fan.enabled = true;
                fanPowerState++;
                break;
            case 1:
                fan.enabled = false;
                fanPowerState = 0;
                break;
        }
    }
}
