namespace ZenriDex.Controls
{
    /// <summary>
    /// Provides slider gradient types.
    /// </summary>
    public enum SliderMode : byte
    {
        /// <summary>
        /// Colors will be rendered as a gradient.
        /// </summary>
        GradientColor = 0,

        /// <summary>
        /// Colors will be rendered in solid colors.
        /// </summary>
        SolidColor = 1,
    }
}
