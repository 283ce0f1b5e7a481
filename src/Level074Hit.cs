/*
 * Turns a downward mouse swipe made with the axe selected into a hit on a nearby log. A swipe to
 * the left or right of this object knocks the log sideways, and a centred swipe splits it through
 * Level074Log.CrashLog, which disables that log so later swipes skip it. After the third split the
 * axe is consumed and the key fades in. A press and its release are paired across frames through
 * isPressed and the two stored world positions.
 */
using UnityEngine;
using DG.Tweening;

public class Level074Hit : MonoBehaviour
{
    private void Update()
    {
        if (!isPressed && Input.GetMouseButtonDown(0))
        {
            isPressed = true;
            downMousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        }
        else if (isPressed && Input.GetMouseButtonUp(0))
        {
            isPressed = false;
            InventoryCell selectedCell = InventoryController.Instance.GetSelectedCell();
            if (selectedCell != null && selectedCell.GetEntity().Equals(axeEntity))
            {
                upMousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                // A stroke of 1 world unit or less counts as a tap and is ignored.
                if (Vector2.Distance(downMousePos, upMousePos) > 1f)
                {
                    // Vector2.Angle only returns 0 to 180, so the sign of the cross product is
                    // used to tell upward strokes apart. With a = down − up, cross.z equals −a.y.
                    // For example, a press at (0,2) and release at (0,0) give a = (0,2), an angle
                    // of 90 and a cross.z of −2, so the angle stays 90 and passes the 80–100 test.
                    // The reverse stroke becomes 270 and fails.
                    float angle = Vector2.Angle(downMousePos - upMousePos, Vector2.right);
                    Vector3 cross = Vector3.Cross(downMousePos - upMousePos, Vector2.right);
                    if (cross.z > 0f)
                    {
                        angle = 360f - angle;
                    }
                    if (angle < 100f && angle > 80f)
                    {
                        for (int i = 0; i < logs.Length; i++)
                        {
                            if (logs[i].GetComponent<Level074Log>().enabled)
                            {
                                // A log counts only if its z rotation is within 5 degrees of 0 or
                                // 180 and it lies within 0.7 units of this object; the first log
                                // that qualifies is used.
                                if (logs[i].eulerAngles.z > 355f || logs[i].eulerAngles.z < 5f || (logs[i].eulerAngles.z > 175f && logs[i].eulerAngles.z < 185f))
                                {
                                    if (Vector2.Distance(logs[i].position, transform.position) < 0.7f)
                                    {
                                        activeLog = logs[i].GetComponent<Level074Log>();
                                        break;
                                    }
                                }
                                else if (i == logs.Length - 1)
                                {
                                    activeLog = null;
                                }
                            }
                        }
                        if (activeLog != null)
                        {
                            // The press x picks the outcome: more than 0.3 left of this object
                            // pushes the log right with force 150, more than 0.3 right pushes it
                            // left, and anything in between splits it.
                            if (downMousePos.x < transform.position.x - 0.3f)
                            {
                                activeLog.AddedForce(new Vector2(150f, 0f));
                                activeLog = null;
                                AudioManager.Instance.PlaySound("AxeHit");
                            }
                            else if (downMousePos.x > transform.position.x + 0.3f)
                            {
                                activeLog.AddedForce(new Vector2(-150f, 0f));
                                activeLog = null;
                                AudioManager.Instance.PlaySound("AxeHit");
                            }
                            else
                            {
                                AudioManager.Instance.PlaySound("Blow");
                                activeLog.CrashLog();
                                crashCount++;
                                // crashCount starts at 0, so the third split is the first one to
                                // pass this test.
                                if (crashCount > 2)
                                {
                                    axeEntity.Use();
                                    // The key's collider is enabled only once the fade has
                                    // finished.
                                    key.DOFade(1f, 0.5f).OnComplete(() =>
                                    {
                                        key.GetComponent<Collider2D>().enabled = true;
                                    });
                                }
                                activeLog = null;
                            }
                        }
                    }
                }
            }
        }
    }

    private bool isPressed;
    private Vector3 downMousePos;
    private Vector3 upMousePos;
    public Entity axeEntity;
    private int crashCount;
    public Transform[] logs;
    public Level074Log activeLog;
    public SpriteRenderer key;
}
