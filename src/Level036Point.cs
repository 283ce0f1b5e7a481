/*
 * A node of the drawing puzzle that forwards pointer input to its controller. Pressing it makes it
 * the current point, dragging lets the controller track the pointer, and releasing resets the
 * whole puzzle while the controller is enabled. The controller nulls entries of connectionPoints
 * as edges are used, and Reset restores them from the copy taken in Start.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Level036Point : MonoBehaviour, IDragHandler, IPointerDownHandler, IPointerUpHandler {

    public Level036Point[] connectionPoints;
    public Level036PointController pointController;
    public Level036Line[] connectionLines;
    
    private Level036Point[] connectionPointsConst;

    /// <summary>
    /// This is a shallow copy of the references. Reset writes them back into the same array, which
    /// undoes any nulling done by the controller.
    /// </summary>
    void Start()
    {
        connectionPointsConst = new Level036Point[connectionPoints.Length];
        for (int i = 0; i < connectionPoints.Length; i++)
        {
            connectionPointsConst[i] = connectionPoints[i];
        }
    }

    public void Reset()
    {
        for (int i = 0; i < connectionPoints.Length; i++)
        {
            connectionPoints[i] = connectionPointsConst[i];
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (pointController != null)
        {
            pointController.Drag();
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        AudioManager.Instance.PlaySound("Tap");
        if (pointController != null)
        {
            pointController.StartCheckPoints(this);
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        // Releasing before completion wipes all progress. Once CheckLines has disabled the
        // controller, a release keeps the finished state.
        if (pointController != null && pointController.enabled)
        {
            AudioManager.Instance.PlaySound("Tap");
            pointController.Reset();
        }
    }
}
