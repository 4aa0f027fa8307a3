/*
 * Chooses the notification text from the incap entries and passes it to a model whose
 * NotificationValue the value label binds to. The text is computed once in the constructor, so
 * later changes to incap are not shown.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using ZenriDex.Helper;

namespace ZenriDex.Views.UserControls.ClusterSupport.NotificationControl
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class NotificationControl : StackLayout
	{
        Models.Responses.Incap incap;

		public NotificationControl (Models.Responses.Incap incap)
		{
			string notificationValue = Helper.Helper.GetLocalizedString("z_wave_notification_not_available");

			// A non-null "0001" entry wins and is translated. If it is null or missing, a non-null
			// "0000" entry is shown untranslated.
			if (incap.ContainsKey("0001") && incap["0001"] != null)
			{
				notificationValue = Helper.Helper.GetLocalizedString(incap["0001"].ToString());
			}
			else if (incap.ContainsKey("0000") && incap["0000"] != null)
			{
				notificationValue = incap["0000"].ToString();
			}
          
			InitializeComponent ();
			this.BindingContext = new NotificationControlModel(notificationValue);
		}
	}

	public class NotificationControlModel : ControlModelBase
	{
		string notificationValue;

		public NotificationControlModel(string val)
		{
			NotificationValue = val;
		}

		public string NotificationValue
		{
			set
			{
				SetProperty(ref notificationValue, value);
			}
			get
			{
				return notificationValue;
			}
		}
	}
}
