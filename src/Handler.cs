/*
 * Implements an on-screen joystick. Pointer down records the press point and sets isDrag. Dragging
 * moves the handle up to radium away from that point and publishes the unit direction in
 * InputImport. Pointer up resets all three.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Handler : MonoBehaviour, IDragHandler, IPointerUpHandler, IPointerDownHandler
{
    public Transform HandleTransform;
    public Vector2 InputImport;
    public float radium;
    public bool isDrag;
    private Vector2 pointdownPos;



    public void OnDrag(PointerEventData eventData)
    {
        Vector2 dragPos = eventData.position - pointdownPos;

        // With radium 50, a drag 120 px to the right puts the handle at (50, 0) and sets
        // InputImport to (1, 0).
        Vector2 dragPosition = Mathf.Clamp(dragPos.magnitude, 0f, radium) * dragPos.normalized;
        HandleTransform.localPosition = dragPosition;

        InputImport = dragPosition.normalized;

    }

    public void OnPointerDown(PointerEventData eventData)
    {
        pointdownPos = eventData.position;
        isDrag = true;

    }

    public void OnPointerUp(PointerEventData eventData)
    {
        HandleTransform.localPosition = Vector3.zero;
        isDrag = false;
        InputImport = Vector2.zero;
    }
}
