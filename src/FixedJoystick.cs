/// <summary>
/// Adds nothing to Joystick, so it behaves exactly as the base class.
/// </summary>
public class FixedJoystick : Joystick
{
}
