// Stands in for Xamarin.Forms.Platform.Android (can't be had here): the renderer base classes and
// helpers the app's renderers build on. A renderer given an element makes its native control, attaches
// the element's effects and forwards its property changes; nothing is laid out or drawn without a display.
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Android.Content;
using Google.Android.Material.TextField;
using AView = Android.Views.View;

namespace Xamarin.Forms.Platform.Android
{
	public interface IVisualElementRenderer : IDisposable
	{
		VisualElement Element { get; }
		void SetElement (VisualElement element);
	}

	public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
	{
		public ElementChangedEventArgs (TElement oldElement, TElement newElement)
		{
			OldElement = oldElement;
			NewElement = newElement;
		}
		public TElement OldElement { get; }
		public TElement NewElement { get; }
	}

	public static class Platform
	{
		static readonly ConditionalWeakTable<VisualElement, IVisualElementRenderer> renderers = new ConditionalWeakTable<VisualElement, IVisualElementRenderer> ();

		public static IVisualElementRenderer GetRenderer (VisualElement bindable) => bindable != null && renderers.TryGetValue (bindable, out var r) ? r : null;

		internal static void SetRenderer (VisualElement bindable, IVisualElementRenderer renderer)
		{
			renderers.Remove (bindable);
			if (renderer != null)
				renderers.Add (bindable, renderer);
		}
	}

	public static class ColorExtensions
	{
		public static global::Android.Graphics.Color ToAndroid (this Color self)
		{
			int a = (int) (255 * self.A), r = (int) (255 * self.R), g = (int) (255 * self.G), b = (int) (255 * self.B);
			return new global::Android.Graphics.Color (a << 24 | r << 16 | g << 8 | b);
		}
	}

	// An effect on an Android view; its renderer (the effect control provider) attaches it.
	public abstract class PlatformEffect : PlatformEffect<global::Android.Views.ViewGroup, AView>
	{
	}

	public abstract class ViewRenderer<TView, TNativeView> : global::Android.Widget.FrameLayout, IVisualElementRenderer, IEffectControlProvider
		where TView : View where TNativeView : AView
	{
		protected ViewRenderer (Context context) : base (context) { }

		public TView Element { get; private set; }
		public TNativeView Control { get; private set; }
		VisualElement IVisualElementRenderer.Element => Element;
		void IVisualElementRenderer.SetElement (VisualElement element) => SetElement ((TView) element);

		public void SetElement (TView element)
		{
			var old = Element;
			if (old != null)
				old.PropertyChanged -= OnElementPropertyChanged;
			Element = element;
			if (old != null)
				Platform.SetRenderer (old, null);
			if (element != null) {
				Platform.SetRenderer (element, this);
				element.PropertyChanged += OnElementPropertyChanged;
			}
			OnElementChanged (new ElementChangedEventArgs<TView> (old, element));
			if (element != null)
				((IElementController) element).EffectControlProvider = this;
		}

		// The element attaches its effects; their Container and Control setters are internal to Xamarin.Forms,
		// out of a stand-in's reach, so they stay unset (the app's effects use neither).
		void IEffectControlProvider.RegisterEffect (Effect effect) { }

		protected virtual TNativeView CreateNativeControl () => default;

		protected void SetNativeControl (TNativeView control)
		{
			Control = control;
			if (control != null)
				AddView (control);
		}

		protected virtual void OnElementChanged (ElementChangedEventArgs<TView> e) { }
		protected virtual void OnElementPropertyChanged (object sender, PropertyChangedEventArgs e) { }

		protected override void Dispose (bool disposing)
		{
			if (disposing && Element != null) {
				Element.PropertyChanged -= OnElementPropertyChanged;
				((IElementController) Element).EffectControlProvider = null;
				Platform.SetRenderer (Element, null);
			}
			base.Dispose (disposing);
		}
	}

	public class FormsEditText : global::Android.Widget.EditText
	{
		public FormsEditText (Context context) : base (context) { }
	}

	public class EntryRenderer : ViewRenderer<Entry, FormsEditText>
	{
		public EntryRenderer (Context context) : base (context) { }
		protected override FormsEditText CreateNativeControl () => new FormsEditText (Context);
		/// <summary>
		/// Only the native control is made here, so the Entry's text, placeholder and other
		/// properties never reach it; the Xamarin.Forms EntryRenderer copies them to the control
		/// and keeps them in step.
		/// </summary>
		protected override void OnElementChanged (ElementChangedEventArgs<Entry> e)
		{
			if (e.NewElement != null && Control == null)
				SetNativeControl (CreateNativeControl ());
			base.OnElementChanged (e);
		}
	}

	public class EditorRenderer : ViewRenderer<Editor, FormsEditText>
	{
		public EditorRenderer (Context context) : base (context) { }
		protected override FormsEditText CreateNativeControl () => new FormsEditText (Context);
		protected override void OnElementChanged (ElementChangedEventArgs<Editor> e)
		{
			if (e.NewElement != null && Control == null)
				SetNativeControl (CreateNativeControl ());
			base.OnElementChanged (e);
		}
	}

	public interface IGroupableItemsViewSource { }

	public class ItemContentView : global::Android.Widget.FrameLayout
	{
		public ItemContentView (Context context) : base (context) { }
	}

	/// <summary>
	/// The createView argument is dropped and the class is no RecyclerView adapter, unlike
	/// Xamarin.Forms, whose adapter is one and uses that function to build the item views (an
	/// ItemContentView when none is given).
	/// </summary>
	public class GroupableItemsViewAdapter<TItemsView, TItemsViewSource> : Java.Lang.Object
		where TItemsView : GroupableItemsView where TItemsViewSource : IGroupableItemsViewSource
	{
		protected internal GroupableItemsViewAdapter (TItemsView groupableItemsView, Func<View, Context, ItemContentView> createView = null)
		{
			ItemsView = groupableItemsView;
		}
		protected TItemsView ItemsView { get; }
	}

	public class CollectionViewRenderer : global::Android.Widget.FrameLayout
	{
		public CollectionViewRenderer (Context context) : base (context) { }
		/// <summary>
		/// Nothing sets ItemsView in this stub, so CreateAdapter hands the adapter null; in
		/// Xamarin.Forms the renderer is a RecyclerView that takes ItemsView from the element it is
		/// given.
		/// </summary>
		protected GroupableItemsView ItemsView { get; private set; }
		protected virtual GroupableItemsViewAdapter<GroupableItemsView, IGroupableItemsViewSource> CreateAdapter () =>
			new GroupableItemsViewAdapter<GroupableItemsView, IGroupableItemsViewSource> (ItemsView);
	}
}

namespace Xamarin.Forms.Platform.Android.FastRenderers
{
	public class LabelRenderer : global::Android.Widget.TextView
	{
		public LabelRenderer (Context context) : base (context) { }
	}
}

namespace Xamarin.Forms.Material.Android
{
	using Xamarin.Forms.Platform.Android;

	public class MaterialEntryRenderer : ViewRenderer<Entry, TextInputLayout>
	{
		public MaterialEntryRenderer (Context context) : base (context) { }
		protected override TextInputLayout CreateNativeControl () => new TextInputLayout (Context);
		protected override void OnElementChanged (ElementChangedEventArgs<Entry> e)
		{
			if (e.NewElement != null && Control == null)
				SetNativeControl (CreateNativeControl ());
			base.OnElementChanged (e);
		}
	}
}

namespace Xamarin.Forms
{
	// Names an element's renderer; Forms.Init registers every one found in the app's assemblies.
	[AttributeUsage (AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ExportRendererAttribute : HandlerAttribute
	{
		public ExportRendererAttribute (Type handler, Type target) : base (handler, target) { }
	}
}
