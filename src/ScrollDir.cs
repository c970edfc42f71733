/// <summary>
/// The two scroll axes; Horizontal is value 0, so it is the default.
/// </summary>
public enum ScrollDir
{
    Horizontal,Vertical
}
