/*
 * One display row: a localized attribute title and its value as text.
 */
namespace ZenriDex.Views.UserControls.ClusterSupport.MultilevelControl
{
    public class MultilevelListModel
    {

        #region Properties
        public string MultilevelAttributeTitle { get; set; }
        public string MultilevelValue { get; set; }
        #endregion
    }
}
