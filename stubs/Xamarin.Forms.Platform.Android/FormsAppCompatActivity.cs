// Stands in for Xamarin.Forms.Platform.Android (can't be had here): the activity that hosts a
// Xamarin.Forms application. LoadApplication makes the application current and shows its MainPage;
// the activity's start/pause/resume drive the application's OnStart/OnSleep/OnResume. Alerts,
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
			application.NavigationProxy.Inner = new ModalNavigation (application);
			ShowMainPage ();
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
			if (e.PropertyName == nameof (Xamarin.Forms.Application.MainPage))
				ShowMainPage ();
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

		// What a renderer does for its element: a page and everything on it is on the platform, so a
		// page's alerts and prompts go out at once.
		internal static void EnablePlatform (Element element)
		{
			if (element is VisualElement visual)
				visual.IsPlatformEnabled = true;
			if (element is NavigationPage navigation && !tracked.TryGetValue (navigation, out _))
				Track (navigation);
			foreach (var child in element.LogicalChildren)
				EnablePlatform (child);
		}

		static readonly System.Runtime.CompilerServices.ConditionalWeakTable<NavigationPage, object> tracked = new System.Runtime.CompilerServices.ConditionalWeakTable<NavigationPage, object> ();

		// What the navigation renderer does: the page pushed on top appears, the one it covers disappears, and back.
		static void Track (NavigationPage navigation)
		{
			tracked.Add (navigation, null);
			navigation.Pushed += (sender, e) => {
				var stack = navigation.Navigation.NavigationStack;
				if (stack.Count > 1)
					stack [stack.Count - 2].SendDisappearing ();
				e.Page.SendAppearing ();
			};
			navigation.Popped += (sender, e) => {
				e.Page.SendDisappearing ();
				navigation.CurrentPage?.SendAppearing ();
			};
			navigation.PoppedToRoot += (sender, e) => {
				foreach (var page in ((PoppedToRootEventArgs) e).PoppedPages)
					page.SendDisappearing ();
				navigation.CurrentPage?.SendAppearing ();
			};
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
				Top?.SendDisappearing ();
				modal.Parent = application;
				modals.Add (modal);
				EnablePlatform (modal);
				modal.SendAppearing ();
				return Task.CompletedTask;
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
				Top?.SendAppearing ();
				return Task.FromResult (modal);
			}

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
