/// <summary>
/// Tag names that the scripts compare against.
/// </summary>
public static class TagConstant
{
    public const string FlowZone = "FlowZone";
}
