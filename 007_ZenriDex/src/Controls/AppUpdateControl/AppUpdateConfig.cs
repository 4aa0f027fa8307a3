/*
 * Plain settable data holder; nothing here validates or compares the values.
 */
namespace ZenriDex.Controls.AppUpdateControl
{
    public class AppUpdateConfig
    {
        /// <summary>
        /// Null until set.
        /// </summary>
        public string NewVersion { get; set; }

        /// <summary>
        /// Set true doesn't enforce users to update the app
        /// </summary>
        public bool IsOptionalUpdate {get; set;}
    }
}
