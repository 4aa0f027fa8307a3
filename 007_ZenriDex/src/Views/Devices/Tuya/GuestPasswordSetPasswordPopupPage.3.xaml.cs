using System.CodeDom.Compiler;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.Common.Models;
using ZenriDex.Configs;
using ZenriDex.Controls;
using ZenriDex.Logic;
using ZenriDex.ViewModels;
using ZenriDex.ViewModels.Devices;
using ZenriDex.ViewModels.Devices.Tuya;
using ZenriDex.ViewModels.MasterDetail;
using ZenriDex.ViewModels.Popup;
using ZenriDex.ViewModels.Tabs;
using Rg.Plugins.Popup.Services;
using Button = Xamarin.Forms.Button;

namespace ZenriDex.Views.Devices.Tuya
{
    public partial class GuestPasswordSetPasswordPopupPage : Rg.Plugins.Popup.Pages.PopupPage
    {
        private void __InitComponentRuntime() {
            Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(GuestPasswordSetPasswordPopupPage));
            HintFrame = this.FindByName<ZenriDex.Controls.MessageControl>("HintFrame");
            segmented_control = this.FindByName<ZenriDex.Controls.SydaTecGroup>("segmented_control");
            txtPassword = this.FindByName<Xamarin.Forms.Entry>("txtPassword");
        }
    }
}
