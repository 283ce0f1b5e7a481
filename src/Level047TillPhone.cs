using UnityEngine;
using DG.Tweening;

public class Level047TillPhone : MonoBehaviour
{

    public Level047DownDoor[] doors;
    public bool isShow;

    float timeToShake = 1.0f;

    /// <summary>
    /// Once both doors are open, the device has to be held in a tilted range for a total of one
    /// second before the object drops.
    /// </summary>
    void Update()
    {
        if (doors[0].IsOpen && doors[1].IsOpen)
        {
            if (!isShow)
            {
                float ay = Mathf.Atan2(Input.acceleration.x, Input.acceleration.y);
                ay *= Mathf.Rad2Deg;
                // Shifts the atan2 result from -180..180 into 0..360; the accepted range 160..200
                // is within ±20 degrees of atan2 = 0.
                ay += 180;

                if (ay > 160 && ay < 200)
                {
                    // Only time spent inside the range counts, and it is never reset, so tilted
                    // time adds up across separate tilts.
                    if (timeToShake > 0)
                        timeToShake -= Time.deltaTime;
                }
                if (timeToShake <= 0)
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
