using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using NodaTime;
using ZenriDex.Constants;
using ZenriDex.Helper;
using ZenriDex.Interfaces.Client;
using ZenriDex.Interfaces.DataService;
using ZenriDex.Interfaces.Providers;
using ZenriDex.Interfaces.Repositories;
using ZenriDex.Interfaces.Services;
using ZenriDex.Models.Dto;
using ZenriDex.Models.Event;
using ZenriDex.Models.Exceptions;
using ZenriDex.Models.Network;
using ZenriDex.Models.Repositories;
using ZenriDex.Services;
using ZenriDex.ViewModels;
using ZenriDex.Views.Modal.AdvancedRuleActions;
using ZenriDex.Views.Rule.AdvancedRuleChecks;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using RuleModel = ZenriDex.ViewModels.RuleModel;
using TimePattern = NodaTime.Text.LocalTimePattern;

namespace ZenriDex.Views.Rule
{
    public partial class AdvanceRuleWizardPage : ITimeZonePage
    {

        
    }
}
