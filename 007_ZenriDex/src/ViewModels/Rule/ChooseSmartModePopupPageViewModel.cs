/*
 * Backs a popup where the user toggles the home modes off, home, night and away for a rule. Each
 * mode flag's setter keeps ModeList in step by adding or removing that mode's string, so ModeList
 * is the single result. OK sorts the list into a fixed order, closes the popup and passes the list
 * to EventSmartModes subscribers. Cancel just closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Rule
{
    public class ChooseSmartModePopupPageViewModel : ViewModelBase
	{
        public delegate void EventHandler(IList<string> SmartModes);
        public event EventHandler EventSmartModes;
        private bool mode_home;
        private bool mode_night;
        private bool mode_off;
        private bool mode_away;


        private IList<string> modeList;

        /// <summary>
        /// ModeList is a copy of the caller's list, so toggles never change the caller's list. With
        /// no incoming modes every flag is set, which through the setters fills a fresh list with
        /// away, home, night and off.
        /// </summary>
        public ChooseSmartModePopupPageViewModel(IList<string> smartModes)
        {
            ModeList = smartModes?.ToList();
            if (ModeList?.Count > 0)
            {
                PopulateModes(smartModes);
			}
			else
			{
                ModeAway = true;
                ModeHome = true;
                ModeNight = true;
                ModeOFF = true;
            }

            OKCommand = new Command(OnOkClicked);
            CancelCommand = new Command(OnCancelClicked);
        }

        public ICommand OKCommand { get; }
        public ICommand CancelCommand { get; }

        public bool ModeHome
        {
            get { return mode_home; }
            set
            {
                SetProperty(ref mode_home, value);
                if (value)
				{
                    AddToModeList("home");
                }
				else
				{
                    RemoveFromModeList("home");
                }
            }
        }
        public bool ModeNight
        {
            get { return mode_night; }
            set
            {
                SetProperty(ref mode_night, value);
                if (value)
				{
                    AddToModeList("night");
                }
				else
				{
                    RemoveFromModeList("night");
                }
            }
        }
        public bool ModeOFF
        {
            get { return mode_off; }
            set
            {
                SetProperty(ref mode_off, value);
                if (value)
				{
                    AddToModeList("off");
                }
				else
				{
                    RemoveFromModeList("off");
                }
            }
        }
        public bool ModeAway
        {
            get { return mode_away; }
            set
            {
                SetProperty(ref mode_away, value);
                if (value)
				{
                    AddToModeList("away");
                }
				else
				{
                    RemoveFromModeList("away");
                }
            }
        }

        public IList<string> ModeList
		{
            get { return modeList; }
            set { SetProperty(ref modeList, value); }
        }

        private void OnCancelClicked(object obj)
        {
            Rg.Plugins.Popup.Services.PopupNavigation.PopAsync(true);
        }

        private void OnOkClicked(object obj)
        {
            // With every mode unchecked, OK does nothing and the popup stays open. EventSmartModes
            // is invoked directly, so a handler must be attached before OK is tapped.
            if(ModeList?.Count > 0)
			{
                SortingModes();
                Rg.Plugins.Popup.Services.PopupNavigation.PopAsync(true);
                EventSmartModes.Invoke(ModeList);
            }
        }

		private void AddToModeList(string mode)
		{
            // A null list is replaced before use, so the setters work even when the caller passed
            // null.
            if(ModeList == null)
			{
                ModeList = new List<string>();
			}

            // Duplicates are skipped, so setting a flag that is already true changes nothing.
            if(!ModeList.Contains(mode))
			{
                ModeList.Add(mode);
			}
		}

        private void RemoveFromModeList(string mode)
        {
            // Removal also creates an empty list when none exists, so unchecking a mode never
            // leaves ModeList null.
            if (ModeList == null)
            {
                ModeList = new List<string>();
            }

            if (ModeList.Contains(mode))
            {
                ModeList.Remove(mode);
            }
        }


        private void PopulateModes(IList<string> smartModes)
		{
            foreach (var smartMode in smartModes)
            {
                // Strings other than the four modes are ignored here but stay in ModeList.
                switch (smartMode)
                {
                    case "off":
                        ModeOFF = true;
                        break;
                    case "home":
                        ModeHome = true;
                        break;
                    case "away":
                        ModeAway = true;
                        break;
                    case "night":
                        ModeNight = true;
                        break;
                    default:
                        break;
                }
            }
        }



        private void SortingModes()
        {
            List<string> orderList = new List<string>()
            {
                "off",
                "home",
                "night",
                "away",
            };
            // Known modes sort by their position in orderList, and unknown strings go last via
            // int.MaxValue. For example, away, x, home becomes home, away, x. OrderBy is stable,
            // so unknown strings keep their relative order.
            ModeList = ModeList.OrderBy(x => { int index = Array.IndexOf(orderList.ToArray(), x); return index >= 0 ? index : int.MaxValue; }).ToList();
        }
    }
}
