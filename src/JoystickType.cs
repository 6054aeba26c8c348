/// <summary>
/// Three joystick kinds, Fixed, Floating and Dynamic, stored as 0 to 2.
/// </summary>
public enum JoystickType
{
    Fixed = 0,
    Floating = 1,
    Dynamic = 2
}
