/// <summary>
/// Selects whether both axes, only horizontal, or only vertical apply.
/// </summary>
public enum AxisOptions
{
    Both = 0,
    Horizontal = 1,
    Vertical = 2
}
