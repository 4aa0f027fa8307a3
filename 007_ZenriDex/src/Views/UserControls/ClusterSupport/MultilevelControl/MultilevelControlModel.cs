/*
 * Builds, once at construction, the list of titled readings a multilevel view shows from a keyed
 * incap lookup. The constructor stores the incap and fills the list. Each of four fixed keys that
 * is present with a non-null value adds one row, pairing a localized title with the value's string
 * form. Rows follow the fixed key order, and absent or null keys are skipped, so the list may be
 * empty but is never null.
 */
using System.Collections.Generic;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
namespace ZenriDex.Views.UserControls.ClusterSupport.MultilevelControl
{
    public class MultilevelControlModel : ControlModelBase
    {

        #region Fields
        Incap incap;
        List<MultilevelListModel> listOfMultilevelSupport;
        #endregion

        #region Constructors and Destructor
        public MultilevelControlModel(Incap incap)
        {
            this.incap = incap;
            // The list is built only here, so later changes to the incap are not reflected in it.
            SetMultiLevelList(incap);
        }
        #endregion

        #region Methods

        private void SetMultiLevelList(Incap incap)
        {
            List<MultilevelListModel> multilevelListModel = new List<MultilevelListModel>();
            // Both checks are needed: a key present with a null value would fail on ToString, so
            // it is skipped like a missing key.
            if (incap.ContainsKey("0001") && incap["0001"] != null)
            {
                multilevelListModel.Add(new MultilevelListModel()
                {
                    MultilevelAttributeTitle = Helper.Helper.GetLocalizedString("multilevel_temperature"),
                    MultilevelValue = incap["0001"].ToString()
                });

            }
            // Key "0002" is not checked, so it never produces a row.
            if (incap.ContainsKey("0003") && incap["0003"] != null)
            {
                multilevelListModel.Add(new MultilevelListModel()
                {
                    MultilevelAttributeTitle = Helper.Helper.GetLocalizedString("multilevel_luminance"),
                    MultilevelValue = incap["0003"].ToString()
                });

            }

            if (incap.ContainsKey("0004") && incap["0004"] != null)
            {
                multilevelListModel.Add(new MultilevelListModel()
                {
                    MultilevelAttributeTitle = Helper.Helper.GetLocalizedString("multilevel_powerconsumption"),
                    MultilevelValue = incap["0004"].ToString()
                });

            }
            if (incap.ContainsKey("0005") && incap["0005"] != null)
            {
                multilevelListModel.Add(new MultilevelListModel()
                {
                    MultilevelAttributeTitle = Helper.Helper.GetLocalizedString("multilevel_humidity"),
                    MultilevelValue = incap["0005"].ToString()
                });

            }

            // The list is assigned once through the setter, so the base class's SetProperty
            // handles the finished list rather than each added row.
            ListOfMultilevelSupport = multilevelListModel;

        }
        #endregion

        #region Properties
        public List<MultilevelListModel> ListOfMultilevelSupport
        {
            get { return listOfMultilevelSupport; }
            set { SetProperty(ref listOfMultilevelSupport, value); }
        }
        #endregion
    }
}
