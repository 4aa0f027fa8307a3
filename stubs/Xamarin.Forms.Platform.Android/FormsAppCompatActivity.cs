// Stands in for Xamarin.Forms.Platform.Android (can't be had here): the activity that hosts a
// Xamarin.Forms application. LoadApplication makes the application current and shows its MainPage;
// the activity's start/pause/resume drive the application's OnStart/OnSleep/OnResume, and an app link
// the activity is opened with (at load or as a new intent) reaches the application. Alerts,
// action sheets and prompts that pages raise are printed and answered from PopupAnswers.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
	public class FormsAppCompatActivity : AndroidX.AppCompat.App.AppCompatActivity
	{
		Xamarin.Forms.Application application;
		Page shownPage;
		ModalNavigation modalNavigation;
		bool started, paused;

		public static int TabLayoutResource { get; set; }
		public static int ToolbarResource { get; set; }

		protected override void OnCreate (Bundle savedInstanceState) => base.OnCreate (savedInstanceState);

		protected void LoadApplication (Xamarin.Forms.Application application)
		{
			this.application = application ?? throw new ArgumentNullException (nameof (application));
			Xamarin.Forms.Application.SetCurrentApplication (application);
			MessagingCenter.Subscribe<Page, AlertArguments> (this, Page.AlertSignalName, (sender, args) => PopupAnswers.Alert (args));
			MessagingCenter.Subscribe<Page, ActionSheetArguments> (this, Page.ActionSheetSignalName, (sender, args) => PopupAnswers.ActionSheet (args));
			MessagingCenter.Subscribe<Page, PromptArguments> (this, Page.PromptSignalName, (sender, args) => PopupAnswers.Prompt (args));
			application.PropertyChanged += OnApplicationPropertyChanged;
			application.DescendantAdded += (sender, e) => EnablePlatform (e.Element);
			// A page leaving the application disappears before its renderers go, as a fragment's page does.
			application.DescendantRemoved += (sender, e) => { (e.Element as Page)?.SendDisappearing (); DisablePlatform (e.Element); };
			application.NavigationProxy.Inner = modalNavigation = new ModalNavigation (application);
			ShowMainPage ();
			SendAppLink (Intent);
		}

		protected override void OnNewIntent (global::Android.Content.Intent intent)
		{
			base.OnNewIntent (intent);
			SendAppLink (intent);
		}

		// A VIEW intent with a link (an app link the activity was opened with) goes to the application.
		void SendAppLink (global::Android.Content.Intent intent)
		{
			var link = intent?.Data?.ToString ();
			if (intent?.Action == global::Android.Content.Intent.ActionView && !string.IsNullOrWhiteSpace (link))
				application?.SendOnAppLinkRequestReceived (new Uri (link));
		}

		protected override void OnStart ()
		{
			base.OnStart ();
			if (application != null && !started) {
				started = true;
				application.SendStart ();
			}
		}

		protected override void OnPause ()
		{
			base.OnPause ();
			if (application != null && started && !paused) {
				paused = true;
				application.SendSleep ();
			}
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			if (application != null && paused) {
				paused = false;
				application.SendResume ();
			}
		}

		public override void OnBackPressed ()
		{
			if (application?.MainPage?.SendBackButtonPressed () != true)
				base.OnBackPressed ();
		}

		void OnApplicationPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof (Xamarin.Forms.Application.MainPage)) {
				modalNavigation.DropPages ();
				ShowMainPage ();
			}
		}

		void ShowMainPage ()
		{
			var page = application.MainPage;
			if (page == shownPage)
				return;
			shownPage?.SendDisappearing ();
			shownPage = page;
			if (page != null) {
				EnablePlatform (page);
				page.SendAppearing ();
			}
		}

		static readonly System.Runtime.CompilerServices.ConditionalWeakTable<Page, Page> containers = new System.Runtime.CompilerServices.ConditionalWeakTable<Page, Page> ();

		// What a renderer does for its element: a page and everything on it is on the platform, so a
		// page's alerts and prompts go out at once. An element with a renderer of the app's (exported or
		// registered) gets one, which is disposed when the element leaves the application.
		internal static void EnablePlatform (Element element)
		{
			if (element is VisualElement visual) {
				visual.IsPlatformEnabled = true;
				if (Platform.GetRenderer (visual) == null && Registrar.Registered.GetHandlerTypeForObject (visual) is Type type && typeof (IVisualElementRenderer).IsAssignableFrom (type))
					((IVisualElementRenderer) Activator.CreateInstance (type, Forms.Context)).SetElement (visual);
			}
			if ((element is TabbedPage || element is NavigationPage) && !containers.TryGetValue ((Page) element, out _)) {
				// As the tab and navigation fragments do: the page a switch, push or pop hides disappears and the one it shows appears.
				var container = (Page) element;
				containers.Add (container, container);
				var shown = ((IPageContainer<Page>) container).CurrentPage;
				void Show (Page current)
				{
					if (current == shown)
						return;
					shown?.SendDisappearing ();
					shown = current;
					shown?.SendAppearing ();
				}
				if (container is TabbedPage tabs)
					tabs.CurrentPageChanged += (sender, e) => Show (tabs.CurrentPage);
				if (container is NavigationPage navigation) {
					// As the navigation renderer: a push or pop commits a fragment transaction, which runs on a later turn of
					// the main looper; the navigation goes on (a popped page leaves the stack) once it has run.
					Task<bool> Switch (Page current)
					{
						var done = new TaskCompletionSource<bool> ();
						Device.BeginInvokeOnMainThread (() => {
							Show (current);
							done.SetResult (true);
						});
						return done.Task;
					}
					INavigationPageController controller = navigation;
					controller.PushRequested += (sender, e) => e.Task = Switch (e.Page);
					controller.PopRequested += (sender, e) => e.Task = Switch (navigation.Navigation.NavigationStack.TakeWhile (p => p != e.Page).LastOrDefault ());
					controller.PopToRootRequested += (sender, e) => e.Task = Switch (e.Page);
				}
			}
			if (element is FlyoutPage flyout && !containers.TryGetValue (flyout, out _)) {
				// As the flyout renderer does: the detail page beside the flyout appears and disappears with it (under a modal page too).
				containers.Add (flyout, flyout);
				flyout.Appearing += (sender, e) => flyout.Detail?.SendAppearing ();
				flyout.Disappearing += (sender, e) => flyout.Detail?.SendDisappearing ();
			}
			foreach (var child in element.LogicalChildren)
				EnablePlatform (child);
		}

		// What the platform does for an element it no longer shows: its renderer and those of the elements on it are disposed.
		internal static void DisablePlatform (Element element)
		{
			if (element is VisualElement visual)
				Platform.GetRenderer (visual)?.Dispose ();
			foreach (var child in element.LogicalChildren)
				DisablePlatform (child);
		}

		// The modal stack above the application's main page; page-to-page navigation needs a NavigationPage, as on Android.
		sealed class ModalNavigation : INavigation
		{
			readonly Xamarin.Forms.Application application;
			readonly List<Page> modals = new List<Page> ();

			public ModalNavigation (Xamarin.Forms.Application application) { this.application = application; }

			public IReadOnlyList<Page> ModalStack => modals;
			public IReadOnlyList<Page> NavigationStack => new Page [0];

			Page Top => modals.Count > 0 ? modals [modals.Count - 1] : application.MainPage;

			public Task PushModalAsync (Page modal) => PushModalAsync (modal, true);
			public Task PushModalAsync (Page modal, bool animated)
			{
				if (!IsPopup (modal.GetType ()))
					Top?.SendDisappearing ();
				modal.Parent = application;
				modals.Add (modal);
				EnablePlatform (modal);
				if (!animated) {
					modal.SendAppearing ();
					return Task.CompletedTask;
				}
				// As the modal container: an animated page appears once its animation has run, on a later turn of the main
				// looper, if it is still on the stack with no page above it (a popup hides nothing).
				var done = new TaskCompletionSource<bool> ();
				Device.BeginInvokeOnMainThread (() => {
					if (modals.LastOrDefault (m => m == modal || !IsPopup (m.GetType ())) == modal)
						modal.SendAppearing ();
					done.SetResult (true);
				});
				return done.Task;
			}

			public Task<Page> PopModalAsync () => PopModalAsync (true);
			public Task<Page> PopModalAsync (bool animated)
			{
				if (modals.Count == 0)
					return Task.FromResult<Page> (null);
				var modal = modals [modals.Count - 1];
				modals.RemoveAt (modals.Count - 1);
				modal.SendDisappearing ();
				modal.Parent = null;
				DisablePlatform (modal);
				// The page shown again appears; a popup's layer hid nothing.
				if (!IsPopup (modal.GetType ()))
					Top?.SendAppearing ();
				return Task.FromResult (modal);
			}

			// A new main page replaces the platform's page stack, modal pages included; popups sit in their own layer.
			internal void DropPages ()
			{
				foreach (var modal in modals.Where (m => !IsPopup (m.GetType ())).ToList ()) {
					modals.Remove (modal);
					modal.SendDisappearing ();
					modal.Parent = null;
					DisablePlatform (modal);
				}
			}

			static bool IsPopup (Type type) => type != null && (type.FullName == "Rg.Plugins.Popup.Pages.PopupPage" || IsPopup (type.BaseType));

			static Exception Unsupported (string what) => new InvalidOperationException (what + " is not supported globally on Android, please use a NavigationPage.");
			public void InsertPageBefore (Page page, Page before) => throw Unsupported ("InsertPageBefore");
			public Task<Page> PopAsync () => throw Unsupported ("PopAsync");
			public Task<Page> PopAsync (bool animated) => throw Unsupported ("PopAsync");
			public Task PopToRootAsync () => throw Unsupported ("PopToRootAsync");
			public Task PopToRootAsync (bool animated) => throw Unsupported ("PopToRootAsync");
			public Task PushAsync (Page page) => throw Unsupported ("PushAsync");
			public Task PushAsync (Page page, bool animated) => throw Unsupported ("PushAsync");
			public void RemovePage (Page page) => throw Unsupported ("RemovePage");
		}
	}

	// Answers for the popups pages raise, taken in order; a caller fills the queue before the popup comes.
	// An alert is accepted by its accept text (or "true"), an action sheet gets the button text, a prompt
	// the entered text. With the queue empty a popup is cancelled.
	public static class PopupAnswers
	{
		public static ConcurrentQueue<string> Queue { get; } = new ConcurrentQueue<string> ();

		internal static void Alert (AlertArguments args)
		{
			Console.WriteLine ($"[Alert] {args.Title}: {args.Message} [{args.Accept}|{args.Cancel}]");
			if (args.Accept == null) {
				args.SetResult (false);
				return;
			}
			bool accepted = Queue.TryDequeue (out var answer)
				&& (string.Equals (answer, args.Accept, StringComparison.OrdinalIgnoreCase) || string.Equals (answer, "true", StringComparison.OrdinalIgnoreCase));
			Console.WriteLine ("[Alert] -> " + (accepted ? args.Accept : args.Cancel));
			args.SetResult (accepted);
		}

		internal static void ActionSheet (ActionSheetArguments args)
		{
			Console.WriteLine ($"[ActionSheet] {args.Title}: {string.Join (" | ", args.Buttons ?? Enumerable.Empty<string> ())} [{args.Destruction}|{args.Cancel}]");
			string choice = Queue.TryDequeue (out var answer) ? answer : args.Cancel;
			Console.WriteLine ("[ActionSheet] -> " + choice);
			args.SetResult (choice);
		}

		internal static void Prompt (PromptArguments args)
		{
			Console.WriteLine ($"[Prompt] {args.Title}: {args.Message} ({args.Placeholder}) [{args.Accept}|{args.Cancel}]");
			string text = Queue.TryDequeue (out var answer) ? answer : null;
			Console.WriteLine ("[Prompt] -> " + (text ?? args.Cancel));
			args.SetResult (text);
		}
	}
}
