using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

//Circle
public class Level018Circle : MonoBehaviour, IPointerClickHandler
{
    public int angle; //Step for rotate.
    public int validAngle; //The correct circle angle for this circle.

    public Level018CircleController circleController;

    public int angleRotate { get; private set; }

    private void Start()
    {
        angleRotate = 360; //At the first circle angle set like 0.
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        AudioManager.Instance.PlaySound("Tap");
        if (angleRotate == 0) angleRotate = 360; //Avoiding negative angles.
        // Each tap turns the circle back by one step. With a step of 90 the angle goes 270, 180,
        // 90, 0, and the next tap resets it to 360 before subtracting, so it wraps to 270 instead
        // of going negative.
        angleRotate -= angle;
        transform.DORotate(new Vector3(0, 0, angleRotate), 0.2f).OnComplete(delegate
        {
            // The check runs only after the tween finishes, and only when this circle lands on its
            // own valid angle.
            if (angleRotate == validAngle)
            {
                circleController.CheckCircles();
            }
        });
    }
}
