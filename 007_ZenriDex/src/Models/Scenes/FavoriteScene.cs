/*
 * Two public fields, Id and Name, with no behaviour or validation; both start null.
 */
namespace ZenriDex.Models.Scenes
{
    /// <summary>
    /// This model will be used for sharing the value between the scene widget and the scene/animations page
    /// when need to toggle the animation favorite state.
    /// </summary>
    public class FavoriteScene
        {
            public string Id, Name;
        }
}
