/*
 * Rotates the wheel every frame to follow the device tilt read from the accelerometer, except
 * while a pointer that pressed it has not yet left it.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Level035Wheel : MonoBehaviour, IPointerDownHandler, IPointerExitHandler {

    bool isUse = false;

    public GameObject accel;
    void Start()
    {
        accel = GameObject.Find("Text");
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        // Only OnPointerExit clears the flag, so releasing the press while still over the wheel
        // keeps tilt tracking paused.
        isUse = true;
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        isUse = false;
    }

    void Update()
    {
        if (!isUse)
        {
            // Atan2(x, y) measures the tilt from the +y axis, and scaling both arguments by π
            // leaves the angle unchanged. For example, acceleration (0, -1) gives π, which becomes
            // 180 + 180 = 360, so z = -360, the same as upright.
            float angle = Mathf.Atan2(Input.acceleration.x * Mathf.PI, Input.acceleration.y * Mathf.PI);
            angle = angle * Mathf.Rad2Deg + 180.0f;
            transform.eulerAngles = new Vector3(0, 0, -angle);
        }
    }
}
