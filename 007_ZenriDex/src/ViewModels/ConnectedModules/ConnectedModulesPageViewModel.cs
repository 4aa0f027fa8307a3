/*
 * The modules (Philips Hue bridges) connected to the active gateway: loaded on activation
 * (hue/bridgeList); tapping one asks for confirmation and removes it (hue/bridgeRemove).
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using ZenriDex.Data.Gateway;
using ZenriDex.Models.Responses;
using ZenriDex.PlatformInterfaces;

namespace ZenriDex.ViewModels.ConnectedModules
{
    public class ConnectedModulesPageViewModel : ViewModelBase
    {
        readonly IGatewayService gatewayService;
        readonly ILogger logger;
        ConnectedModuleData selectedModule;

        public ConnectedModulesPageViewModel()
        {
            gatewayService = DependencyService.Get<IGatewayService>();
            logger = DependencyService.Get<ILogManager>().GetLog();
        }

        public List<ConnectedModuleData> Modules { get; set; }
        public bool IsLoading { get; set; }
        /// <summary>
        /// False while a load runs. True when Modules is null or empty, which includes an answer
        /// that carries no data.
        /// </summary>
        public bool IsEmpty => !IsLoading && (Modules == null || Modules.Count == 0);

        public ConnectedModuleData SelectedModule
        {
            get { return selectedModule; }
            set
            {
                // Selecting a module sets the selection back to null before the removal starts, so
                // tapping the same module again counts as a change. The nested set ends without
                // removing anything because its value is null.
                if (SetProperty(ref selectedModule, value) && value != null)
                {
                    SelectedModule = null;
                    RemoveModule(value);
                }
            }
        }

        public override async void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            IsLoading = true;
            try
            {
                // A failed request is logged and leaves Modules as it was; IsLoading is cleared
                // after the catch either way.
                Modules = (await gatewayService.CallConnectedModuleRequestAsync())?.data;
            }
            catch (Exception e)
            {
                logger.Error("Exception: " + e.Message, LogsToWrite.ViewmodeLogs, nameof(OnViewModelActiveAsync));
            }
            IsLoading = false;
        }

        async void RemoveModule(ConnectedModuleData module)
        {
            // A declined dialog returns without sending any request.
            if (!await Helper.Helper.ShowConfirmDialog(Helper.Helper.GetLocalizedString("remove_module_title"), Helper.Helper.GetLocalizedString("remove_module_message"),
                Helper.Helper.GetLocalizedString("remove_module_yes"), Helper.Helper.GetLocalizedString("remove_module_no"), true))
                return;
            try
            {
                var response = await gatewayService.CallRemoveConnectedModuleAsync(module.id);
                // string.Equals compares ordinally and case-sensitively, so only "ok" counts.
                // Success reloads the list by running the activation handler with a null page,
                // which base.OnViewModelActiveAsync then also receives. Any other answer,
                // including null, shows the same error toast as an exception.
                if (string.Equals(response?.status, "ok"))
                    OnViewModelActiveAsync(null, EventArgs.Empty);
                else
                    Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("remove_module_remove_error"));
            }
            catch (Exception e)
            {
                logger.Error("Exception: " + e.Message, LogsToWrite.ViewmodeLogs, nameof(RemoveModule));
                Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("remove_module_remove_error"));
            }
        }
    }
}
