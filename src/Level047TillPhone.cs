/*
 * Once both doors are open, waits until the device has been held in a tilt window for one second
 * in total, then slides this object down to local y -0.7 and stops updating.
 */
using UnityEngine;
using DG.Tweening;

public class Level047TillPhone : MonoBehaviour
{

    public Level047DownDoor[] doors;
    public bool isShow;

    float timeToTilt = 1.0f;

    void Update()
    {
        if (doors[0].IsOpen && doors[1].IsOpen)
        {
            if (!isShow)
            {
                // Acceleration x 0, y 1 gives 180, inside the window; y -1 gives 360, outside.
                // timeToTilt is never reset, so time in the window adds up.
                float angle = Mathf.Atan2(Input.acceleration.x, Input.acceleration.y);
                angle *= Mathf.Rad2Deg;
                angle += 180;

                if (angle > 160 && angle < 200)
                {
                    if (timeToTilt > 0)
                        timeToTilt -= Time.deltaTime;
                }
                if (timeToTilt <= 0)
                {
                    enabled = false;
                    isShow = true;
                    transform.DOLocalMoveY(-0.7f, 1.0f);
                    AudioManager.Instance.PlaySound("DragWood");
                }
            }
        }
    }
}
