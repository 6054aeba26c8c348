using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// On-screen stick: the drag from the base's centre, in radii of the base, gives Horizontal and
/// Vertical from -1 to 1; inside deadZone it gives nothing. Release recentres the handle.
/// </summary>
public class Joystick : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
{
    public float Horizontal { get { return input.x; } }
    public float Vertical { get { return input.y; } }

    public float deadZone = 0f;
    public AxisOptions axisOptions = AxisOptions.Both;
    public RectTransform background;
    public RectTransform handle;
    private Vector2 input = Vector2.zero;

    protected virtual void Start()
    {
        handle.anchoredPosition = Vector2.zero;
    }

    public virtual void OnPointerDown(PointerEventData eventData)
    {
        OnDrag(eventData);
    }

    public void OnDrag(PointerEventData eventData)
    {
        Vector2 radius = background.sizeDelta / 2f;
        input = (ScreenPointToAnchoredPosition(eventData.position) - background.anchoredPosition) / radius;
        if (axisOptions == AxisOptions.Horizontal)
            input = new Vector2(input.x, 0f);
        if (axisOptions == AxisOptions.Vertical)
            input = new Vector2(0f, input.y);
        HandleInput(input.magnitude, input.normalized, radius, null);
        handle.anchoredPosition = input * radius;
    }

    /// <summary>
    /// magnitude is the drag in radii: past 1 the input is held on the rim, within deadZone it is
    /// zero.
    /// </summary>
    protected virtual void HandleInput(float magnitude, Vector2 normalised, Vector2 radius, Camera cam)
    {
        if (magnitude <= deadZone)
            input = Vector2.zero;
        else if (magnitude > 1f)
            input = normalised;
    }

    public virtual void OnPointerUp(PointerEventData eventData)
    {
        input = Vector2.zero;
        handle.anchoredPosition = Vector2.zero;
    }

    /// <summary>
    /// A screen point in the space of background.anchoredPosition, which is relative to this
    /// joystick's own position.
    /// </summary>
    protected Vector2 ScreenPointToAnchoredPosition(Vector2 screenPosition)
    {
        return screenPosition - (Vector2)transform.position;
    }
}
