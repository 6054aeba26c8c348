using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Behaves as a Fixed, Floating or Dynamic joystick after its JoystickType.
/// </summary>
public class VariableJoystick : Joystick
{
    [SerializeField] private float moveThreshold = 1f;
    [SerializeField] private JoystickType joystickType = JoystickType.Fixed;
    private Vector2 fixedPosition = Vector2.zero;

    public float MoveThreshold { get { return moveThreshold; } set { moveThreshold = Mathf.Abs(value); } }

    /// <summary>
    /// Fixed puts the base back where it started and shows it; the other two hide it until a press.
    /// </summary>
    public JoystickType JoystickType
    {
        get { return joystickType; }
        set
        {
            joystickType = value;
            background.anchoredPosition = fixedPosition;
            background.gameObject.SetActive(value == JoystickType.Fixed);
        }
    }

    protected override void Start()
    {
        fixedPosition = background.anchoredPosition;
        MoveThreshold = moveThreshold;
        base.Start();
        JoystickType = joystickType;
    }

    public override void OnPointerDown(PointerEventData eventData)
    {
        if (joystickType != JoystickType.Fixed)
        {
            background.anchoredPosition = ScreenPointToAnchoredPosition(eventData.position);
            background.gameObject.SetActive(true);
        }
        base.OnPointerDown(eventData);
    }

    public override void OnPointerUp(PointerEventData eventData)
    {
        if (joystickType != JoystickType.Fixed)
            background.gameObject.SetActive(false);
        base.OnPointerUp(eventData);
    }

    protected override void HandleInput(float magnitude, Vector2 normalised, Vector2 radius, Camera cam)
    {
        if (joystickType == JoystickType.Dynamic && magnitude > moveThreshold)
        {
            Vector2 difference = normalised * (magnitude - moveThreshold) * radius;
            background.anchoredPosition += difference;
        }
        base.HandleInput(magnitude, normalised, radius, cam);
    }
}
