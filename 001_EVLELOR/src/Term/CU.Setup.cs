public static partial class CU
{
    /// <summary>"ON" / "OFF" of a setting, as the setup pages write it into the admin-operation log.</summary>
    public static string BoolToStr(this bool Value)
    {
        return BoolToStr(Value, BoolToStrType.ON_OFF);
    }
}
