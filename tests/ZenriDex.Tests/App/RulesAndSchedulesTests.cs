/*
 * These are end-to-end UI tests that drive the signed-in Android app through its rules, advanced
 * rule wizard and device schedule screens, then check what the app saved in the backend store.
 * Each test sets up state with app.Store, which runs a lambda against the store and returns its
 * result. UI work runs on the main thread through OnMain. The tests poll with SignedInApp.Until or
 * app.WaitFor until the expected page or value appears, then read back the saved JSON and compare
 * it field by field. The helpers add, broadcast and remove rules and devices, and every test
 * removes what it created in a finally block, so later tests find the home as seeded.
 */
using System.Linq;
using System.Text.Json.Nodes;
using Backend;
using Xamarin.Forms.Platform.Android;
using Xunit;
using static ZenriDex.Tests.App.SignedInApp;
using ZenriDex.Controls;
using ZenriDex.Models.Device;
using ZenriDex.ViewModels;
using ZenriDex.ViewModels.Devices;
using ZenriDex.ViewModels.Rule;
using ZenriDex.Views;
using ZenriDex.Views.Devices;
using ZenriDex.Views.Rule;
using ZenriDex.Views.UserControls.ClusterSupport.DeviceRulesControl;
using ZenriDex.Views.UserControls.ClusterSupport.SchedulerControl;
using ZenriDex.Views.UserControls.ClusterSupport.TuyaPetWaterControl;

namespace ZenriDex.Tests.App
{
    /// <summary>
    /// xUnit runs the tests of one collection one at a time, and these tests change shared backend
    /// state (rules, devices, the home's latitude), so they must not overlap with other classes in
    /// the same collection.
    /// </summary>
    [Collection("App settings")]
    public class RulesAndSchedulesTests
    {
        /// <summary>
        /// The shared signed-in app. The constructor has already sent it back to the home screen.
        /// </summary>
        readonly SignedInApp app;

        /// <summary>
        /// xUnit creates a new instance of this class for each test, so Home() runs before every
        /// test and each one starts from the same screen.
        /// </summary>
        public RulesAndSchedulesTests(SignedInApp app) { this.app = app.Home(); }

        // A rule of the home the test owns (a copy of the seed rule under another id and name).
        JsonObject OwnRule(string id, bool enabled)
        {
            // The rule is copied from seed rule "rule1" so it has checks and actions the app can
            // display. It is stored without a broadcast, so the app sees it only the next time it
            // loads the rules.
            return app.Store(s =>
            {
                // DeepClone keeps the edits below from changing rule1 itself. First throws if the
                // seed has no rule with id "rule1".
                var rule = (JsonObject)s.Gateway(Seed.Home).Rules.First(r => (string)r["id"] == "rule1").DeepClone();
                // For example, OwnRule("g1", true) yields id "g1", name "Test g1" and enabled
                // true.
                rule["id"] = id; rule["name"] = "Test " + id; rule["enabled"] = enabled;
                s.Gateway(Seed.Home).Rules.Add(rule);
                return rule;
            });
        }

        // Takes away a rule the test made, telling the app as the backend does.
        void Drop(string id)
        {
            app.Store(s =>
            {
                // Remove returns false when the app already deleted the rule or Rule found
                // nothing, and then no "rules_deleted" report is sent. A test can therefore call
                // Drop for the same id twice and the app gets only one deletion report.
                if (s.Gateway(Seed.Home).Rules.Remove(Rule(s, id)))
                    s.Broadcast(Seed.Home, "rules_deleted", new JsonObject { ["gatewayId"] = Seed.Home, ["data"] = new JsonArray(new JsonObject { ["id"] = id }) });
                // Flush runs whether or not a rule was removed.
                s.Flush();
                // The lambda returns a value because the store call expects one. Drop does not use
                // it.
                return id;
            });
        }

        /// <summary>
        /// Returns null when no rule has the id. The delete tests poll for that null to see the
        /// backend deletion.
        /// </summary>
        static JsonObject Rule(Store s, string id) => s.Gateway(Seed.Home).Rules.FirstOrDefault(r => (string)r["id"] == id);

        // Runs the test on a tab of the landing page, then goes back to the dashboard tab with nothing pushed.
        void OnTab<TPage, TModel>(System.Action<TPage, TModel> test) where TPage : Xamarin.Forms.Page
        {
            // The landing page's parent is cast to DetailsPage, whose Children are the tabs and
            // whose CurrentPage is the tab being shown.
            var details = (DetailsPage)app.WaitFor<QuickViewPage>().Parent;
            // The tab shown before the test is kept so the finally block can switch back to it.
            var home = details.CurrentPage;
            // Single requires exactly one tab of type TPage. It throws if there is none or more
            // than one.
            var tab = details.Children.OfType<TPage>().Single();
            // The tab is switched through OnMain because page properties are set on the main
            // thread.
            OnMain(() => details.CurrentPage = tab);
            // The tab's BindingContext is cast to TModel. A wrong type argument fails here, before
            // the test body runs.
            try { test(tab, (TModel)tab.BindingContext); }
            finally
            {
                // This runs even when an assertion in the test fails. Pages the test pushed are
                // popped without animation first, and then the previous tab is restored, so the
                // next test does not start on a leftover page.
                OnMain(async () =>
                {
                    await details.Navigation.PopToRootAsync(false);
                    details.CurrentPage = home;
                });
            }
        }

        /// <summary>
        /// Fixes the type arguments for the rules tab so the tests only pass the lambda.
        /// </summary>
        void OnRulesTab(System.Action<RulesPage, RulesPageViewModel> test) => OnTab(test);

        // A schedule of the smart plug the test owns, pushed to the app as the backend pushes saved rules.
        void OwnSchedule(string id)
        {
            // Unlike OwnRule, this schedule is both stored and broadcast, so the app gets it right
            // away without reloading.
            app.Store(s =>
            {
                // The single time check uses attribute 0004 with ["is",23]. In the on/off schedule
                // test, 19:45 is saved as 0004/19, so this check is on hour 23. The action targets
                // the smart plug 000d6f0000000005 on cluster 0006.
                var schedule = JsonNode.Parse(@"{""id"":""" + id + @""",""name"":""Plug off at night"",""type"":""scheduler"",""enabled"":true,""state"":""idle"",
                    ""checks"":[{""deviceId"":""TIME"",""clusterId"":""0000"",""endpoint"":""00"",""attributeId"":""0004"",""value"":[""is"",23]}],
                    ""actions"":[{""action"":""sendActionCmd"",""deviceId"":""000d6f0000000005"",""gatewayId"":""aa:bb:cc:00:00:01"",""clusterId"":""0006"",""endpoint"":""01"",""cmdId"":""00""}]}").AsObject();
                s.Gateway(Seed.Home).Rules.Add(schedule);
                // The payload carries a copy because a JsonNode can belong to only one parent. The
                // stored rule and the broadcast one stay separate nodes.
                s.Broadcast(Seed.Home, "rules", new JsonObject { ["gatewayId"] = Seed.Home, ["data"] = new JsonArray(schedule.DeepClone()) });
                s.Flush();
                return schedule;
            });
        }

        // Devices tab > the device's page: the model of its control of type T.
        T DeviceControl<T>(DevicesPageViewModel model, string deviceId)
        {
            DeviceListItem row = null;
            // ListOfDevice is grouped and may be null while it loads, hence the null-conditional.
            // The matching row is captured in the closure once it appears.
            SignedInApp.Until(() => (row = model.ListOfDevice?.SelectMany(g => g).OfType<DeviceListItem>().FirstOrDefault(d => d.Id == deviceId)) != null, deviceId + " listed");
            // Tapping goes through the list's ItemTappedCommand with the row itself as parameter,
            // which opens the device's details page.
            OnMain(() => model.ItemTappedCommand.Execute(row));
            // The device page's controls are found under the named layout "controlsLayout". Each
            // control is identified by the type of its BindingContext.
            var controls = (Xamarin.Forms.StackLayout)app.WaitFor<DeviceDetailsPage>().FindByName("controlsLayout");
            // Single requires the device page to hold exactly one control whose model is of type
            // T.
            return controls.Children.Select(c => c.BindingContext).OfType<T>().Single();
        }

        // Devices tab > the smart plug's page > its scheduler control: the plug's schedule list.
        SchedulerPageViewModel OpenPlugSchedules(DevicesPageViewModel model)
        {
            // 000d6f0000000005 is the smart plug that OwnSchedule's action also targets.
            var control = DeviceControl<SchedulerControlModel>(model, "000d6f0000000005");
            OnMain(() => control.OnSchedulerTappedCommand.Execute(null));
            // The scheduler control opens a ScheduleListPage, and its model holds the plug's
            // schedules.
            return (SchedulerPageViewModel)app.WaitFor<ScheduleListPage>().BindingContext;
        }

        // A device pushed to the app (or taken away) as the backend does when one joins (or leaves) the home.
        void PushDevice(JsonObject device, bool add)
        {
            app.Store(s =>
            {
                // Any device with the same id is removed first, so pushing the same device twice
                // leaves one copy and removing it works whether or not it was there.
                s.Gateway(Seed.Home).Devices.RemoveAll(d => (string)d["id"] == (string)device["id"]);
                if (add) s.Gateway(Seed.Home).Devices.Add(device);
                // A join sends "deviceReport" with a full copy of the device. A removal sends
                // "deleteDevice" carrying only the device id.
                s.Broadcast(Seed.Home, add ? "deviceReport" : "deleteDevice", new JsonObject
                {
                    ["gatewayId"] = Seed.Home, ["deviceId"] = (string)device["id"], ["data"] = add ? device.DeepClone() : new JsonObject { ["deviceId"] = (string)device["id"] }, ["status"] = "ok"
                });
                s.Flush();
                return device;
            });
        }

        // The rules tab lists the home's rules and its switch disables one in the backend; the tab reloads on the backend's
        // report of the change, and only then (its own load announces no change, so it does not reload itself over and over). A save the backend refuses flips the switch back.
        [Fact]
        public void RulesTabListsRulesAndItsSwitchDisablesOne()
        {
            // The rule is not broadcast, so the tab must load it from the backend before the test
            // can see it.
            OwnRule("g1", true);
            // Reports of rule changes earlier tests made land before the answer to a request sent now, so they are not counted.
            OnMain(async () => { await Xamarin.Forms.DependencyService.Get<ZenriDex.Data.Rules.IRuleService>().GetRulesAsync(); });
            // The count is updated with Interlocked because the message callback runs on whatever
            // thread sends the message, while the test thread reads the count in its polls.
            var changes = 0;
            // A private object is used as the subscriber key so the finally block can unsubscribe
            // exactly this handler.
            var listener = new object();
            OnMain(() => Xamarin.Forms.MessagingCenter.Subscribe<object, ZenriDex.Models.Responses.GetRulesResponse>(listener, ZenriDex.Helper.Constants.Messages.RULES_CHANGED, (s, r) => System.Threading.Interlocked.Increment(ref changes)));
            try
            {
                OnRulesTab((page, model) =>
                {
                    SignedInApp.Until(() => model.RulesPageFilterList.OfType<RuleModel>().Any(r => r.id == "g1" && r.enabled), "rule g1 listed");
                    // The list instance is kept so that a reload, which replaces the list, can be
                    // detected by reference further on.
                    var shown = model.RulesPageFilterList;
                    // g1's row as the list makes it: showing it sends nothing; a finger's flip (as Android's switch renderer reports it) saves.
                    var row = OnMain(() => (Xamarin.Forms.ViewCell)((Xamarin.Forms.ListView)page.FindByName("listView")).ItemTemplate.CreateContent());
                    // Binding the row to g1's model sets the switch from the model. The check
                    // below confirms that this binding alone saves nothing.
                    OnMain(() => row.BindingContext = shown.OfType<RuleModel>().Single(r => r.id == "g1"));
                    var toggle = ((Xamarin.Forms.StackLayout)row.View).Children.OfType<Xamarin.Forms.Switch>().Single();
                    // Another round trip to the backend: a save triggered by the binding would
                    // have been reported before this answer arrives, so a count of zero afterwards
                    // means none was sent.
                    OnMain(async () => { await Xamarin.Forms.DependencyService.Get<ZenriDex.Data.Rules.IRuleService>().GetRulesAsync(); });
                    Assert.True(toggle.IsToggled && changes == 0, "g1's row shows it on and sent nothing");
                    // SetValueFromRenderer sets IsToggled the way the platform renderer does for a
                    // real touch, which is what triggers the save.
                    OnMain(() => ((Xamarin.Forms.IElementController)toggle).SetValueFromRenderer(Xamarin.Forms.Switch.IsToggledProperty, false));
                    // The backend is polled until g1's "enabled" field reads false.
                    SignedInApp.Until(() => app.Store(s => (bool)Rule(s, "g1")["enabled"]) == false, "rule g1 disabled in the backend");
                    SignedInApp.Until(() => model.RulesPageFilterList != shown && model.RulesPageFilterList.OfType<RuleModel>().Any(r => r.id == "g1" && !r.enabled), "the tab reloaded");
                    Assert.InRange(changes, 1, 2); // the switch's save reported back (and at most one earlier report)
                    // A save the backend refuses (the rule is gone meanwhile): the switch flips back.
                    Drop("g1");
                    // g1 no longer exists in the backend, so switching it back on is refused, and
                    // the app must return the switch to off.
                    OnMain(() => ((Xamarin.Forms.IElementController)toggle).SetValueFromRenderer(Xamarin.Forms.Switch.IsToggledProperty, true));
                    SignedInApp.Until(() => !toggle.IsToggled, "g1's switch flipped back");
                });
            }
            finally
            {
                // Unsubscribing on the main thread mirrors the subscription, so later tests don't
                // increment this test's counter.
                OnMain(() => Xamarin.Forms.MessagingCenter.Unsubscribe<object, ZenriDex.Models.Responses.GetRulesResponse>(listener, ZenriDex.Helper.Constants.Messages.RULES_CHANGED));
                // Does nothing if g1 was already dropped inside the test, because Drop only
                // reports rules it actually removed.
                Drop("g1");
            }
        }

        // Rules from a device: the motion sensor's page > rules lists the rules that use it.
        [Fact]
        public void DevicePageRulesListTheDeviceRules()
        {
            OnTab<DevicesPage, DevicesPageViewModel>((page, model) =>
            {
                // 000d6f0000000004 is the motion sensor. Its page has a device rules control whose
                // model opens the rules that use it.
                var control = DeviceControl<DeviceRulesControlModel>(model, "000d6f0000000004");
                OnMain(() => control.OnRuleTappedCommand.Execute(null));
                // The device's rule list reuses RulesPageViewModel and shows it on a
                // DeviceRulesPage.
                var rules = (RulesPageViewModel)app.WaitFor<DeviceRulesPage>().BindingContext;
                // The seed rule "rule1" is expected here. The tests in this class only copy it and
                // never drop it.
                SignedInApp.Until(() => rules.RulesPageFilterList.OfType<RuleModel>().Any(r => r.id == "rule1"), "rule1 listed for the motion sensor");
            });
        }

        // Add screen > rule > category > template: the editor shows the template's sentence; tapping its parts picks the devices
        // (the hall motion detector, the dimmer), the time and the mode, and the sentence shows them; save: the backend has the new
        // rule checking the picked sensor, its actions on the picked light and mode, and back on the rules tab it is listed.
        [Fact]
        public void RuleFromTemplateIsSavedWithThePickedDevices()
        {
            // The rule ids present before the test are recorded, so the new rule is the one id
            // missing from this list, both for the checks and for cleanup.
            var before = app.Store(s => s.Gateway(Seed.Home).Rules.Select(r => (string)r["id"]).ToList());
            try
            {
                OnRulesTab((page, model) =>
                {
                    OnMain(() => model.Add.Execute(null));
                    var add = (AddScreenViewModel)app.WaitFor<AddScreenPage>().BindingContext;
                    // The add screen's groups are flattened, and their last entry is the one that
                    // starts a new rule.
                    OnMain(() => add.AddScreenModelList.SelectMany(g => g).Last().ActionCommand.Execute(null));
                    var categories = (AddRuleSelectRuleCategoryViewModel)app.WaitFor<AddRuleSelectRuleCategory>().BindingContext;
                    // Setting SelectedCategory to "comfort" moves on to that category's templates.
                    OnMain(() => categories.SelectedCategory = categories.Categories.Single(c => c.Id == "comfort"));
                    var templates = (Xamarin.Forms.ListView)app.WaitFor<AddRuleSelectTemplate>().FindByName("listView");
                    // The first template row is tapped as a user would. The sentence checked below
                    // is the text that template shows.
                    OnMain(() => templates.NotifyRowTapped(0));
                    var editPage = app.WaitFor<EditRulePage>();
                    var edit = (EditRuleViewModel)editPage.BindingContext;
                    var picker = (Xamarin.Forms.Picker)editPage.FindByName("DevicePicker");
                    var modePicker = (Xamarin.Forms.Picker)editPage.FindByName("ModePicker");
                    // The sentence is read from the Android TextView that the renderer created for
                    // the clickable label, so Text is what is actually displayed and TapAt can tap
                    // at a character offset in it.
                    var sentence = ((ViewRenderer<ClickableLabel, global::Android.Widget.TextView>)Platform.GetRenderer((ClickableLabel)editPage.FindByName("clickableLabel"))).Control;
                    // The template's sentence starts with placeholders such as "a motion sensor".
                    // Their positions in the text are used for the taps below.
                    SignedInApp.Until(() => sentence.Text == "When a motion sensor sees motion, turn on a light, off after a time and switch to a mode", "the template's sentence");
                    OnMain(() =>
                    {
                        // Each placeholder tap opens the device picker. The device is then chosen
                        // by its display name, so the sensor placeholder gets the hall motion
                        // detector and the light placeholder gets the dimmer.
                        foreach (var (part, device) in new[] { ("a motion sensor", "Hall motion detector"), ("a light", "Dimmer") })
                        {
                            sentence.TapAt(sentence.Text.IndexOf(part));
                            // FindIndex returns -1 when no device has that name, which leaves the
                            // picker with no selection and makes the sentence check below fail.
                            picker.SelectedIndex = picker.ItemsSource.Cast<DevicesWithMulEp>().ToList().FindIndex(d => d.deviceName == device);
                        }
                        sentence.TapAt(sentence.Text.IndexOf("a time"));
                        ((Xamarin.Forms.TimePicker)editPage.FindByName("timePicker")).Time = System.TimeSpan.FromMinutes(5);
                        sentence.TapAt(sentence.Text.IndexOf("a mode"));
                        // The mode is picked by its value "night" rather than its localized name,
                        // so the step works whatever the language.
                        modePicker.SelectedIndex = modePicker.ItemsSource.Cast<ModeList>().ToList().FindIndex(m => m.modeValue == "night");
                    });
                    // The expected sentence uses the localized name of the night mode, because
                    // that name is what the label displays.
                    Assert.Equal("When Hall motion detector sees motion, turn on Dimmer, off after 00:05 and switch to " + ZenriDex.Helper.Helper.GetLocalizedString("mode_night"),
                        OnMain(() => sentence.Text));
                    OnMain(() => edit.OnEditRule.Execute(null));
                    // The test waits until some rule id not in the earlier list exists in the
                    // backend, meaning the editor's save has reached it.
                    SignedInApp.Until(() => app.Store(s => s.Gateway(Seed.Home).Rules.Any(r => !before.Contains((string)r["id"]))), "the new rule in the backend");
                    // Single requires the save to have created exactly one new rule.
                    var id = app.Store(s => (string)s.Gateway(Seed.Home).Rules.Single(r => !before.Contains((string)r["id"]))["id"]);
                    SignedInApp.Until(() => !(app.Shown is EditRulePage), "the editor closed");
                    // The editor closes back onto the template pages, so the stack is popped to
                    // reach the rules tab again.
                    OnMain(() => page.Navigation.PopToRootAsync()); // back to the rules tab
                    SignedInApp.Until(() => model.RulesPageFilterList.OfType<RuleModel>().Any(r => r.id == id), "the new rule listed");
                });
                // The saved rule is copied out of the store after the UI steps and checked outside
                // the tab callback, so the tab is already restored when an assertion fails.
                var rule = app.Store(s => s.Gateway(Seed.Home).Rules.Single(r => !before.Contains((string)r["id"])).DeepClone());
                Assert.Equal("motion_light", (string)rule["templateId"]);
                // 000d6f0000000008 is the device picked as "Hall motion detector" for the sensor
                // parameter.
                Assert.Equal("000d6f0000000008", (string)rule["checks"].AsArray().Single(c => (string)c["templateParamId"] == "sensor")["deviceId"]);
                // Actions are keyed by templateParamId, which throws if two actions share one. The
                // test expects the three keys "light", "off" and "mode".
                var actions = rule["actions"].AsArray().ToDictionary(a => (string)a["templateParamId"]);
                Assert.Equal("000d6f0000000002", (string)actions["light"]["deviceId"]);
                // The "off" action targets the same dimmer with delayed 300000, which is 5 minutes
                // × 60 × 1000 milliseconds.
                Assert.Equal("000d6f0000000002/300000", $"{actions["off"]["deviceId"]}/{actions["off"]["delayed"]}");
                Assert.Equal("night", (string)actions["mode"]["params"][0]["mode"]);
            }
            finally { app.Store(s => s.Gateway(Seed.Home).Rules.Select(r => (string)r["id"]).Except(before).ToList()).ForEach(Drop); }
        }

        // The rules tab opens an advanced rule (two time checks, a mode action) in its wizard; renamed and saved, the
        // backend has the new name and the same checks and action, still tied to their building blocks.
        [Fact]
        public void AdvancedRuleEditedInTheWizardKeepsItsChecksAndActions()
        {
            app.Store(s =>
            {
                // The rule runs at 7:30 on weekdays 1 and 2. The weekday check's "value" expresses
                // the same two days as an "or" of two "is" terms, matching its paramValue [1,2].
                var rule = JsonNode.Parse(@"{""id"":""g3"",""name"":""Wake up"",""type"":""advanced"",""enabled"":true,""state"":""idle"",""checks"":[
                    {""advancedParamCategory"":""time"",""advancedParamId"":""time_is"",""paramId"":""hour"",""deviceId"":""TIME"",""clusterId"":""0000"",""endpoint"":""00"",""attributeId"":""0004"",""value"":[""is"",7],""paramValue"":7},
                    {""advancedParamCategory"":""time"",""advancedParamId"":""time_is"",""paramId"":""minute"",""deviceId"":""TIME"",""clusterId"":""0000"",""endpoint"":""00"",""attributeId"":""0005"",""value"":[""is"",30],""paramValue"":30},
                    {""advancedParamCategory"":""time"",""advancedParamId"":""weekdays"",""paramId"":""dow"",""deviceId"":""TIME"",""clusterId"":""0000"",""endpoint"":""00"",""attributeId"":""0007"",""value"":[[""is"",1],""or"",[""is"",2]],""paramValue"":[1,2]}],
                    ""actions"":[{""advancedParamCategory"":""gateway"",""advancedParamId"":""set_mode"",""paramId"":""mode"",""action"":""gatewayAction"",""module"":""gateway"",""function"":""setMode"",""params"":[{""mode"":""home""}],""value"":""home""}]}").AsObject();
                // The rule is stored without a broadcast and is listed after the tab loads the
                // rules.
                s.Gateway(Seed.Home).Rules.Add(rule);
                return rule;
            });
            try
            {
                OnRulesTab((page, model) =>
                {
                    SignedInApp.Until(() => model.RulesPageFilterList.OfType<RuleModel>().Any(r => r.id == "g3"), "rule g3 listed");
                    // Selecting an advanced rule on the rules tab opens it in the wizard.
                    OnMain(() => model.SelectItemCommand.Execute(model.RulesPageFilterList.OfType<RuleModel>().Single(r => r.id == "g3")));
                    var wizard = (AdvanceRuleWizardPageViewModel)app.WaitFor<AdvanceRuleWizardPage>().BindingContext;
                    // The three stored checks are expected to appear as exactly two time check
                    // models in the wizard.
                    Assert.Equal(2, OnMain(() => wizard.AdvancedRuleUIModel.ChecksCollection.OfType<ZenriDex.ViewModels.Rule.Models.TimeAdvancedRuleWizardCheckUIModel>().Count()));
                    OnMain(() =>
                    {
                        wizard.AdvancedRuleUIModel.RuleName = "Weekday wake-up";
                        wizard.SaveAdvancedRuleCommand.Execute(null);
                    });
                    // Only the name is changed. The assertions below confirm the checks and the
                    // action come back unchanged from the save.
                    SignedInApp.Until(() => app.Store(s => (string)Rule(s, "g3")["name"]) == "Weekday wake-up", "rule g3 renamed in the backend");
                    SignedInApp.Until(() => !(app.Shown is AdvanceRuleWizardPage), "the wizard closed");
                });
                var saved = app.Store(s => Rule(s, "g3").DeepClone());
                // The checks are compared as sorted strings, so the order the app writes them in
                // does not matter. ToJsonString renders paramValue as 7, 30 or [1,2].
                Assert.Equal(new[] { "time_is/hour/7", "time_is/minute/30", "weekdays/dow/[1,2]" },
                    saved["checks"].AsArray().Select(c => $"{c["advancedParamId"]}/{c["paramId"]}/{c["paramValue"].ToJsonString()}").OrderBy(x => x));
                Assert.Equal("set_mode/home", $"{saved["actions"][0]["advancedParamId"]}/{saved["actions"][0]["params"][0]["mode"]}");
            }
            finally { Drop("g3"); }
        }

        // A tap on the wizard's add (check or action), then the category picked.
        void PickCategory(System.Action tapAdd, string category)
        {
            // tapAdd runs on the main thread and must open the category page that is waited for
            // next.
            OnMain(tapAdd);
            var categories = (AdvancedRuleCategoryPageViewModel)app.WaitFor<AdvancedRuleCategoryPage>().BindingContext;
            // The category is found by its Id. Single throws if the page offers none or more than
            // one.
            OnMain(() => categories.SelectedCategoryCommand.Execute(categories.Categories.Single(c => c.Id == category)));
        }

        // A wizard's "add check"/"add action" entry > category > item: the value pickers page of the new check or action.
        AdvancedRuleValuePickersPageViewModel AddItem(System.Action tapAdd, string category, string item)
        {
            PickCategory(tapAdd, category);
            var items = (AdvancedRuleSubCategoryPageViewModel)app.WaitFor<AdvancedRuleSubCategoryPage>().BindingContext;
            SubCategoryUI row = null;
            // Items are matched by the id of the advanced rule item in their Tag. Rows whose Tag
            // is another type give null and are skipped.
            SignedInApp.Until(() => (row = items.SubCategoryCollection?.FirstOrDefault(x => (x.Tag as ZenriDex.Models.Responses.GAdvancedRuleItem)?.id == item)) != null, item + " offered");
            // Selecting the item opens its value pickers page, whose model is returned.
            OnMain(() => items.SelectedSubCategoryCommand.Execute(row));
            return (AdvancedRuleValuePickersPageViewModel)app.WaitFor<AdvancedRuleValuePickersPage>().BindingContext;
        }

        // A tap on the value of the item's parameter in its text.
        static void TapValue(AdvancedRuleValuePickersPageViewModel values, string paramId)
        {
            // The span of the item's text whose BindingContext is the parameter with the given id.
            // Single requires exactly one such span.
            var span = values.DisplayText.Spans.Single(x => (x.BindingContext as ZenriDex.Models.Responses.Param)?.id == paramId);
            // The span's single tap recognizer's command is run directly, as a tap on that part of
            // the text would run it.
            OnMain(() => span.GestureRecognizers.OfType<Xamarin.Forms.TapGestureRecognizer>().Single().Command.Execute(null));
        }

        // "then" the gateway's mode command (away or the mode given, picked on its value); the rule, saved under the name, is in the backend.
        void SaveWithAwayMode(AdvanceRuleWizardPageViewModel wizard, string name, string smartMode = "away")
        {
            // The action is added from the last entry of the actions collection, the one passed to
            // the add command.
            var mode = AddItem(() => wizard.AddActionItemCommand.Execute(wizard.AdvancedRuleUIModel.ActionsCollection.Last()), "gateway", "set_mode");
            // The answer is queued before the tap, so the popup the tap opens takes it.
            // GetCurrentMode turns the mode key into the answer text, for example "away" or
            // "night".
            Xamarin.Forms.Platform.Android.PopupAnswers.Queue.Enqueue(ZenriDex.Helper.Helper.GetCurrentMode(smartMode));
            TapValue(mode, "mode");
            // Save is enabled only once a mode has been picked, so waiting for it confirms the
            // popup answer took effect.
            SignedInApp.Until(() => mode.IsSaveEnabled, "the mode picked");
            OnMain(() => mode.SaveCheckOrActionCommand.Execute(null));
            // Saving the action returns to the wizard, which must be shown again before the rule
            // is renamed and saved.
            app.WaitFor<AdvanceRuleWizardPage>();
            OnMain(() =>
            {
                wizard.AdvancedRuleUIModel.RuleName = name;
                wizard.SaveAdvancedRuleCommand.Execute(null);
            });
            // The new rule is found by its name, since the test does not know its id.
            SignedInApp.Until(() => app.Store(s => s.Gateway(Seed.Home).Rules.Any(r => (string)r["name"] == name)), "the rule in the backend");
        }

        // A new advanced rule (as the scene sheet's "create rule" opens it): a time check (21:15, picked on its time) and the
        // gateway's mode command (away, picked on its value); saved, the backend has both, tied to their building blocks.
        [Fact]
        public void AdvancedRuleCreatedInTheWizardIsSaved()
        {
            try
            {
                var home = app.WaitFor<QuickViewPage>();
                // The wizard is pushed directly onto the landing page's stack with an empty rule,
                // the way the scene sheet's "create rule" opens it.
                OnMain(() => home.Navigation.PushAsync(new AdvanceRuleWizardPage()));
                var wizard = (AdvanceRuleWizardPageViewModel)app.WaitFor<AdvanceRuleWizardPage>().BindingContext;
                var time = AddItem(() => wizard.AddCheckItemCommand.Execute(wizard.AdvancedRuleUIModel.ChecksCollection.Last()), "time", "time_is");
                // Tapping the hour value opens the time picker, and the picked time then fills
                // both hour and minute.
                TapValue(time, "hour");
                SignedInApp.Until(() => time.IsTimePickerVisible, "the time picker");
                // 21:15 is saved as two checks, hour 21 and minute 15, as asserted below.
                OnMain(() => time.Time = new System.TimeSpan(21, 15, 0));
                OnMain(() => time.SaveCheckOrActionCommand.Execute(null));
                app.WaitFor<AdvanceRuleWizardPage>();
                SaveWithAwayMode(wizard, "Evening away");
                SignedInApp.Until(() => !(app.Shown is AdvanceRuleWizardPage), "the wizard closed");
                var saved = app.Store(s => s.Gateway(Seed.Home).Rules.Single(r => (string)r["name"] == "Evening away").DeepClone());
                // A rule built in the wizard is saved with type "advanced".
                Assert.Equal("advanced", (string)saved["type"]);
                Assert.Equal(new[] { "time_is/hour/21", "time_is/minute/15" },
                    saved["checks"].AsArray().Select(c => $"{c["advancedParamId"]}/{c["paramId"]}/{c["paramValue"].ToJsonString()}").OrderBy(x => x));
                Assert.Equal("set_mode/away", $"{saved["actions"][0]["advancedParamId"]}/{saved["actions"][0]["params"][0]["mode"]}");
            }
            finally { app.Store(s => s.Gateway(Seed.Home).Rules.Where(r => (string)r["name"] == "Evening away").Select(r => (string)r["id"]).ToList()).ForEach(Drop); }
        }

        // With the home's location not set, a rule checking "at sunset" shows the hint to set it, which opens the location page;
        // the location saved there, back on the rule the hint is gone; saved, the backend has the sunset check.
        [Fact]
        public void AdvancedRuleAtSunsetHintsAtTheHomesLocation()
        {
            // The latitude is copied out first so the finally block can put it back.
            var location = app.Store(s => s.Gateway(Seed.Home).Info["latitude"].DeepClone());
            // With a null latitude the home has no location, which is what makes the wizard show
            // the hint.
            app.Store(s => s.Gateway(Seed.Home).Info["latitude"] = null);
            try
            {
                var home = app.WaitFor<QuickViewPage>();
                OnMain(() => home.Navigation.PushAsync(new AdvanceRuleWizardPage()));
                var wizard = (AdvanceRuleWizardPageViewModel)app.WaitFor<AdvanceRuleWizardPage>().BindingContext;
                PickCategory(() => wizard.AddCheckItemCommand.Execute(wizard.AdvancedRuleUIModel.ChecksCollection.Last()), "time");
                var items = (AdvancedRuleSubCategoryPageViewModel)app.WaitFor<AdvancedRuleSubCategoryPage>().BindingContext;
                SubCategoryUI sunset = null;
                SignedInApp.Until(() => (sunset = items.SubCategoryCollection?.FirstOrDefault(x => (x.Tag as ZenriDex.Models.Responses.GAdvancedRuleItem)?.id == "sunset")) != null, "sunset offered");
                OnMain(() => items.SelectedSubCategoryCommand.Execute(sunset));
                // Unlike the items picked through AddItem, sunset takes no value, so choosing it
                // returns straight to the wizard.
                app.WaitFor<AdvanceRuleWizardPage>();
                SignedInApp.Until(() => wizard.ShowSunriseSunsetHint, "the location hint");
                OnMain(() => wizard.EditHubLocationCommand.Execute(null));
                var page = app.WaitFor<ZenriDex.Views.EditHubLocationPage>();
                var place = (EditHubLocationPageViewModel)page.BindingContext;
                // Clicks are sent only after the location page has finished loading.
                SignedInApp.Until(() => place.IsFinished, "the location page loaded");
                // A click on the map at 52.52, 13.40 picks the home's new position.
                OnMain(() => ((Xamarin.Forms.Maps.Map)page.FindByName("map")).SendMapClicked(new Xamarin.Forms.Maps.Position(52.52, 13.40)));
                OnMain(() => place.SaveLocationCommand.Execute(null));
                // The backend is polled until the saved latitude is no longer null.
                SignedInApp.Until(() => app.Store(s => s.Gateway(Seed.Home).Info["latitude"] != null), "the location saved");
                OnMain(() => place.ClosePopupCommand.Execute(null));
                SignedInApp.Until(() => !wizard.ShowSunriseSunsetHint, "the hint gone");
                SaveWithAwayMode(wizard, "Away at sunset");
                // The sunset check is expected first among the saved checks.
                Assert.Equal("sunset", app.Store(s => (string)s.Gateway(Seed.Home).Rules.Single(r => (string)r["name"] == "Away at sunset")["checks"][0]["advancedParamId"]));
            }
            finally
            {
                // Runs even if the test failed, so later tests see the home's original latitude
                // again.
                app.Store(s => s.Gateway(Seed.Home).Info["latitude"] = location);
                app.Store(s => s.Gateway(Seed.Home).Rules.Where(r => (string)r["name"] == "Away at sunset").Select(r => (string)r["id"]).ToList()).ForEach(Drop);
            }
        }

        // The rules tab's swipe "delete", confirmed, deletes the rule in the backend and drops its row.
        [Fact]
        public void RulesTabDeleteRemovesTheRule()
        {
            OwnRule("g4", true);
            try
            {
                OnRulesTab((page, model) =>
                {
                    SignedInApp.Until(() => model.RulesPageFilterList.OfType<RuleModel>().Any(r => r.id == "g4"), "rule g4 listed");
                    // "true" is the queued answer for the delete confirmation popup, meaning
                    // confirmed.
                    Xamarin.Forms.Platform.Android.PopupAnswers.Queue.Enqueue("true");
                    // The page's delete handler is called directly with a menu item whose
                    // CommandParameter is g4's model, as a swipe action would pass it.
                    OnMain(() => page.OnDelete(new Xamarin.Forms.MenuItem { CommandParameter = model.RulesPageFilterList.OfType<RuleModel>().Single(r => r.id == "g4") }, System.EventArgs.Empty));
                    // The rule must disappear from the backend first, and then from the list.
                    SignedInApp.Until(() => app.Store(s => Rule(s, "g4")) == null, "rule g4 deleted in the backend");
                    SignedInApp.Until(() => !model.RulesPageFilterList.OfType<RuleModel>().Any(r => r.id == "g4"), "rule g4 no longer listed");
                });
            }
            finally { Drop("g4"); }
        }

        // A device's page > scheduler: the list shows the device's schedules.
        [Fact]
        public void DeviceSchedulerListsTheDeviceSchedules()
        {
            // The schedule is broadcast as it is created, so the plug's list can show it without a
            // reload.
            OwnSchedule("h1");
            try
            {
                OnTab<DevicesPage, DevicesPageViewModel>((page, model) =>
                {
                    var schedules = OpenPlugSchedules(model);
                    // The comparison with true treats a list that is still null as not yet listed.
                    SignedInApp.Until(() => schedules.SchedulesList?.Any(x => x.Id == "h1" && x.Name == "Plug off at night" && x.Enabled) == true, "schedule h1 listed");
                });
            }
            finally { Drop("h1"); }
        }

        // A pet feeder's page > scheduler > "add": a feeding plan (Monday, one portion) saved through the gateway's saveRules.
        [Fact]
        public void PetFeederScheduleIsSaved()
        {
            // The feeder is built from the seed helpers with cluster FF96, which the saved action
            // is expected to target.
            var feeder = Seed.Device("000d6f00000000f1", "Pet feeder", "DALROFEN0401", "0051", null, Seed.Cap("FF96", ("0000", 0)));
            // Pushing the device makes the devices tab list it, and its page then shows the pet
            // water control.
            PushDevice(feeder, true);
            try
            {
                OnTab<DevicesPage, DevicesPageViewModel>((page, model) =>
                {
                    var control = DeviceControl<TuyaPetWaterControlModel>(model, "000d6f00000000f1");
                    OnMain(() => control.SchedulerTappedCommand.Execute(null));
                    var schedules = (SchedulerPageViewModel)app.WaitFor<ScheduleListPage>().BindingContext;
                    // The list counts its "add" row, so a count above zero means the list has been
                    // built.
                    SignedInApp.Until(() => schedules.SchedulesList?.Count > 0, "the schedule list");
                    OnMain(() => schedules.SelectedItem = schedules.SchedulesList.Last()); // the "add" row
                    var plan = (ZenriDex.ViewModels.Devices.Tuya.TuyaPetFeederSchedulerDetailsPageViewModel)app.WaitFor<ZenriDex.Views.Devices.Tuya.TuyaPetFeederSchedulerDetailsPage>().BindingContext;
                    OnMain(() =>
                    {
                        plan.ScheduleName = "Breakfast";
                        // The plan runs on Monday and in home mode.
                        plan.MondayChecked = plan.ModeHomeChecked = true;
                        // One portion increase from the starting value gives the 0001 value
                        // asserted below.
                        plan.IncreaseFeedPortionCommand.Execute(null);
                        plan.OnSaveScheduleCommand.Execute(null);
                    });
                    SignedInApp.Until(() => app.Store(s => s.Gateway(Seed.Home).Rules.Any(r => (string)r["name"] == "Breakfast")), "the feeding plan in the backend");
                    // Saving returns to the schedule list, which is waited for before the tab is
                    // restored.
                    app.WaitFor<ScheduleListPage>();
                });
                var saved = app.Store(s => s.Gateway(Seed.Home).Rules.Single(r => (string)r["name"] == "Breakfast").DeepClone());
                Assert.Equal("scheduler/Europe/Berlin", $"{saved["type"]}/{saved["timezone"]}"); // the home's time zone
                var action = saved["actions"][0];
                // The plan is saved as a general command to the feeder on cluster FF96 carrying
                // the portion value.
                Assert.Equal("sendGeneralCmd/000d6f00000000f1/FF96/0001", $"{action["action"]}/{action["deviceId"]}/{action["clusterId"]}/{action["values"][0]["value"]}");
            }
            finally
            {
                app.Store(s => s.Gateway(Seed.Home).Rules.Where(r => (string)r["name"] == "Breakfast").Select(r => (string)r["id"]).ToList()).ForEach(Drop);
                // Removes the feeder and tells the app it left, so later tests don't list it.
                PushDevice(feeder, false);
            }
        }

        // An on/off schedule: the smart plug's page > scheduler > "add": a schedule (19:45 on Tuesdays and Thursdays, switch on) saved;
        // the backend has it and the plug's schedule list shows it.
        [Fact]
        public void OnOffScheduleIsSaved()
        {
            try
            {
                OnTab<DevicesPage, DevicesPageViewModel>((page, model) =>
                {
                    // The on/off schedule starts from the same plug list as the scheduler tests
                    // above.
                    var schedules = OpenPlugSchedules(model);
                    SignedInApp.Until(() => schedules.SchedulesList?.Count > 0, "the schedule list");
                    OnMain(() => schedules.SelectedItem = schedules.SchedulesList.Last()); // the "add" row
                    var plan = (ZenriDex.ViewModels.Scheduler.OnOffSchedulerDetailsPageViewModel)app.WaitFor<OnOffSchedulerDetailsPage>().BindingContext;
                    OnMain(() =>
                    {
                        plan.ScheduleName = "Evening plug";
                        // 19:45 is saved as hour 19 and minute 45, as the checks asserted below
                        // show.
                        plan.Time = new System.TimeSpan(19, 45, 0);
                        plan.TuesdayChecked = true;
                        plan.ThursdayChecked = true;
                        // With the switch on, the saved action's command id is 01.
                        plan.IsSwitchToggled = true;
                        plan.OnSaveSchduleCommand.Execute(null);
                    });
                    SignedInApp.Until(() => app.Store(s => s.Gateway(Seed.Home).Rules.Any(r => (string)r["name"] == "Evening plug")), "the schedule in the backend");
                    app.WaitFor<ScheduleListPage>();
                    // The list is expected to update after the save without reopening the page.
                    SignedInApp.Until(() => schedules.SchedulesList.Any(x => x.Name == "Evening plug"), "the schedule listed");
                });
                var saved = app.Store(s => s.Gateway(Seed.Home).Rules.Single(r => (string)r["name"] == "Evening plug").DeepClone());
                Assert.Equal("scheduler", (string)saved["type"]);
                Assert.Equal("sendActionCmd/000d6f0000000005/0006/01", $"{saved["actions"][0]["action"]}/{saved["actions"][0]["deviceId"]}/{saved["actions"][0]["clusterId"]}/{saved["actions"][0]["cmdId"]}");
                // Only checks on the TIME pseudo device are compared. Tuesday and Thursday are
                // saved as days [2,4] under attribute 0007, and 19:45 as 0004/19 and 0005/45.
                Assert.Equal(new[] { "0004/19", "0005/45", "0007/[2,4]" },
                    saved["checks"].AsArray().Where(c => (string)c["deviceId"] == "TIME").Select(c => $"{c["attributeId"]}/{c["paramValue"].ToJsonString()}").OrderBy(x => x));
            }
            finally { app.Store(s => s.Gateway(Seed.Home).Rules.Where(r => (string)r["name"] == "Evening plug").Select(r => (string)r["id"]).ToList()).ForEach(Drop); }
        }

        // The schedule list's "delete", confirmed, deletes the schedule in the backend and drops its row.
        [Fact]
        public void DeviceSchedulerDeleteRemovesTheSchedule()
        {
            OwnSchedule("h3");
            try
            {
                OnTab<DevicesPage, DevicesPageViewModel>((page, model) =>
                {
                    var schedules = OpenPlugSchedules(model);
                    SignedInApp.Until(() => schedules.SchedulesList?.Any(x => x.Id == "h3") == true, "schedule h3 listed");
                    // "true" confirms the delete popup that the schedule's delete command opens.
                    Xamarin.Forms.Platform.Android.PopupAnswers.Queue.Enqueue("true");
                    // The delete runs through the command on the schedule's own list item.
                    OnMain(() => schedules.SchedulesList.Single(x => x.Id == "h3").OnScheduleDeleteCommand.Execute(null));
                    SignedInApp.Until(() => app.Store(s => Rule(s, "h3")) == null, "schedule h3 deleted in the backend");
                    SignedInApp.Until(() => !schedules.SchedulesList.Any(x => x.Id == "h3"), "schedule h3 no longer listed");
                });
            }
            finally { Drop("h3"); }
        }

        // An advanced rule with a device check: rules tab > new advanced rule > add check > device > Smart plug > "Is switched on", then the mode
        // night; saved, the backend has the plug's check, and the rule opened again from the tab shows it.
        [Fact]
        public void AdvancedRuleWithADeviceCheckIsSavedAndShownAgain()
        {
            try
            {
                OnRulesTab((page, model) =>
                {
                    // The wizard is pushed on the rules tab, so OnTab's finally pops it even if
                    // the test fails.
                    OnMain(() => page.Navigation.PushAsync(new AdvanceRuleWizardPage()));
                    var wizard = (AdvanceRuleWizardPageViewModel)app.WaitFor<AdvanceRuleWizardPage>().BindingContext;
                    PickCategory(() => wizard.AddCheckItemCommand.Execute(wizard.AdvancedRuleUIModel.ChecksCollection.Last()), "device");
                    var devices = (ChooseDevicePageViewModel)app.WaitFor<ChooseDevicePage>().BindingContext;
                    DevicesWithMulEp plug = null;
                    // The device is found by its display name across the grouped list, which may
                    // still be null while it loads.
                    SignedInApp.Until(() => (plug = devices.ListOfDevice?.SelectMany(g => g).FirstOrDefault(d => d.deviceName == "Smart plug")) != null, "the smart plug listed");
                    OnMain(() => devices.SelectedDeviceCommand.Execute(plug));
                    var items = (AdvancedRuleSubCategoryPageViewModel)app.WaitFor<AdvancedRuleSubCategoryPage>().BindingContext;
                    SubCategoryUI on = null;
                    // For a device, the items are matched by their displayed text rather than an
                    // item id.
                    SignedInApp.Until(() => (on = items.SubCategoryCollection?.FirstOrDefault(x => x.Text == "Is switched on")) != null, "is switched on offered");
                    OnMain(() => items.SelectedSubCategoryCommand.Execute(on));
                    // "Is switched on" takes no value and returns straight to the wizard.
                    app.WaitFor<AdvanceRuleWizardPage>();
                    // The mode action is set to night, not away, and the rule is saved as "Plug
                    // night".
                    SaveWithAwayMode(wizard, "Plug night", "night");
                    var id = app.Store(s => (string)s.Gateway(Seed.Home).Rules.Single(r => (string)r["name"] == "Plug night")["id"]);
                    // The test waits until the wizard has closed and the rules tab lists the new
                    // rule.
                    SignedInApp.Until(() => !(app.Shown is AdvanceRuleWizardPage) && model.RulesPageFilterList.OfType<RuleModel>().Any(r => r.id == id), "the rule listed");
                    OnMain(() => model.SelectItemCommand.Execute(model.RulesPageFilterList.OfType<RuleModel>().Single(r => r.id == id)));
                    var opened = (AdvanceRuleWizardPageViewModel)app.WaitFor<AdvanceRuleWizardPage>().BindingContext;
                    // Reopened, the rule must show exactly one device check model.
                    var check = opened.AdvancedRuleUIModel.ChecksCollection.OfType<ZenriDex.ViewModels.Rule.Models.DeviceAdvancedRuleWizardCheckUIModel>().Single();
                    // The check's subtitle is formatted text, so its spans are joined to compare
                    // the shown words.
                    Assert.Equal("Smart plug: Is switched on", OnMain(() => check.Title + ": " + string.Concat(check.SubTitle.Spans.Select(x => x.Text))));
                });
                // Single requires the saved rule to have exactly one check.
                var saved = app.Store(s => s.Gateway(Seed.Home).Rules.Single(r => (string)r["name"] == "Plug night")["checks"].AsArray().Single().DeepClone());
                // The check is saved against the plug on endpoint 01, cluster 0006, attribute
                // 0000, with the value ["is",true].
                Assert.Equal(@"is_switched_on/000d6f0000000005/01/0006/0000/[""is"",true]",
                    $"{saved["advancedParamId"]}/{saved["deviceId"]}/{saved["endpoint"]}/{saved["clusterId"]}/{saved["attributeId"]}/{saved["value"].ToJsonString()}");
            }
            finally { app.Store(s => s.Gateway(Seed.Home).Rules.Where(r => (string)r["name"] == "Plug night").Select(r => (string)r["id"]).ToList()).ForEach(Drop); }
        }
    }
}
