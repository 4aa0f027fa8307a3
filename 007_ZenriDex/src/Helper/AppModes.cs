namespace ZenriDex.Helper
{
    /// <summary>
    /// Used To maintain soft coded data
    /// </summary>
    public enum AppModes
    {
        [StringValue("LightMode")]
        LightMode = 0,
        [StringValue("DarkMode")]
        DarkMode = 1,
    }
}
