// Stands in for Android.Graphics (+ .Drawables, .Drawables.Shapes) of Mono.Android (can't be had
// here): colours and drawables keep what they are given; nothing is drawn without a display.
using System;
using System.Collections.Generic;
using Android.Content.Res;
using Android.Runtime;
using Android.Views;

namespace Android.Graphics
{
	public struct Color
	{
		readonly int argb;
		public Color (int argb) { this.argb = argb; }
		public static Color Transparent => new Color (0);
		public int ToArgb () => argb;
		public static implicit operator int (Color color) => color.argb;
	}

	[Register ("android/graphics/Canvas", DoNotGenerateAcw = true)]
	public class Canvas : Java.Lang.Object
	{
		public void Rotate (float degrees) { }
		public void Rotate (float degrees, float px, float py) { }
		public void Translate (float dx, float dy) { }
		/// <summary>
		/// Always returns 1, unlike Android, where save returns the save count before the call, so
		/// nested saves give 1, 2, 3 and so on.
		/// </summary>
		public int Save () => 1;
		public void Restore () { }
	}

	public enum TypefaceStyle { Normal = 0, Bold = 1 }

	[Register ("android/graphics/Typeface", DoNotGenerateAcw = true)]
	public class Typeface : Java.Lang.Object
	{
		public string FamilyName { get; private set; }
		public static Typeface Create (string familyName, [GeneratedEnum] TypefaceStyle style) => new Typeface { FamilyName = familyName };
		public static Typeface CreateFromFile (string path) => new Typeface { FamilyName = path };
	}

	[Register ("android/graphics/PorterDuff", DoNotGenerateAcw = true)]
	public class PorterDuff : Java.Lang.Object
	{
		public sealed class Mode : Java.Lang.Enum
		{
			Mode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }
			public static Mode Clear { get; } = new Mode ();
			public static Mode Darken { get; } = new Mode ();
			public static Mode SrcIn { get; } = new Mode ();
		}
	}

	[Register ("android/graphics/Rect", DoNotGenerateAcw = true)]
	public sealed class Rect : Java.Lang.Object
	{
		public int Left, Top, Right, Bottom;
		public float ExactCenterX () => (Left + Right) * 0.5f;
		public float ExactCenterY () => (Top + Bottom) * 0.5f;
	}

	[Register ("android/graphics/Paint", DoNotGenerateAcw = true)]
	public class Paint : Java.Lang.Object
	{
		public Color Color { get; set; }
	}

	[Register ("android/graphics/RectF", DoNotGenerateAcw = true)]
	public sealed class RectF : Java.Lang.Object { }

	[Register ("android/graphics/Bitmap", DoNotGenerateAcw = true)]
	public sealed class Bitmap : Java.Lang.Object { }

	[Register ("android/graphics/SurfaceTexture", DoNotGenerateAcw = true)]
	public class SurfaceTexture : Java.Lang.Object { }
}

namespace Android.Graphics.Drawables
{
	[Register ("android/graphics/drawable/Drawable", DoNotGenerateAcw = true)]
	public abstract class Drawable : Java.Lang.Object
	{
		public Rect Bounds { get; set; } = new Rect ();
		public virtual void Draw (Canvas canvas) { }
	}

	[Register ("android/graphics/drawable/ColorDrawable", DoNotGenerateAcw = true)]
	public class ColorDrawable : Drawable
	{
		public ColorDrawable (Color color) { Color = color; }
		public Color Color { get; set; }
	}

	public enum ShapeType { Rectangle = 0, Oval = 1 }
	public enum ClipDrawableOrientation { Horizontal = 1, Vertical = 2 }

	[Register ("android/graphics/drawable/GradientDrawable", DoNotGenerateAcw = true)]
	public class GradientDrawable : Drawable
	{
		public GradientDrawable () { }
		public GradientDrawable (Orientation orientation, int [] colors)
		{
			GradientOrientation = orientation;
			Colors = colors;
		}
		public Orientation GradientOrientation { get; }
		public int [] Colors { get; }
		public int Color { get; private set; }
		public ShapeType Shape { get; private set; }
		public float CornerRadius { get; private set; }
		public void SetColor (int argb) => Color = argb;
		public void SetShape ([GeneratedEnum] ShapeType shape) => Shape = shape;
		/// <summary>
		/// The width and colour are ignored here, unlike Android, which draws the shape's outline
		/// with them.
		/// </summary>
		public void SetStroke (int width, Color color) { }
		public void SetCornerRadius (float radius) => CornerRadius = radius;

		public sealed class Orientation : Java.Lang.Enum
		{
			Orientation () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }
			public static Orientation LeftRight { get; } = new Orientation ();
		}
	}

	[Register ("android/graphics/drawable/LayerDrawable", DoNotGenerateAcw = true)]
	public class LayerDrawable : Drawable
	{
		readonly List<Drawable> layers;
		readonly Dictionary<int, int> ids = new Dictionary<int, int> ();
		public LayerDrawable (Drawable [] layers) { this.layers = new List<Drawable> (layers ?? new Drawable [0]); }
		internal LayerDrawable (Drawable [] layers, int [] layerIds) : this (layers)
		{
			for (int i = 0; i < layerIds.Length; i++)
				ids [layerIds [i]] = i;
		}
		public int NumberOfLayers => layers.Count;
		public Drawable GetDrawable (int index) => layers [index];
		public bool SetDrawableByLayerId (int id, Drawable drawable)
		{
			if (!ids.TryGetValue (id, out int index))
				return false;
			layers [index] = drawable;
			return true;
		}
		/// <summary>
		/// These layer setters and the alpha and opacity setters ignore their arguments in this
		/// stub, unlike Android, which stores them and uses them to lay out and draw each layer.
		/// </summary>
		public void SetLayerInset (int index, int l, int t, int r, int b) { }
		public void SetLayerHeight (int index, int h) { }
		public void SetLayerWidth (int index, int w) { }
		public void SetLayerGravity (int index, [GeneratedEnum] GravityFlags gravity) { }
		public void SetAlpha (int alpha) { }
		public void SetOpacity (int opacity) { }
	}

	[Register ("android/graphics/drawable/RippleDrawable", DoNotGenerateAcw = true)]
	public class RippleDrawable : LayerDrawable
	{
		/// <summary>
		/// The mask is dropped and the content is kept even when it is null, so this stub always
		/// has one layer. Android adds the content only when it is not null and adds the mask as a
		/// further layer under the mask id.
		/// </summary>
		public RippleDrawable (ColorStateList color, Drawable content, Drawable mask) : base (new [] { content }) { Color = color; }
		public ColorStateList Color { get; private set; }
		public void SetColor (ColorStateList color) => Color = color;
	}

	[Register ("android/graphics/drawable/ScaleDrawable", DoNotGenerateAcw = true)]
	public class ScaleDrawable : Drawable
	{
		public Drawable Drawable { get; set; }
	}

	[Register ("android/graphics/drawable/StateListDrawable", DoNotGenerateAcw = true)]
	public class StateListDrawable : Drawable
	{
		/// <summary>
		/// This stub has no AddState, so StateCount is always 0 and GetStateDrawable always throws,
		/// unlike Android, where added states fill this list.
		/// </summary>
		readonly List<Drawable> states = new List<Drawable> ();
		public int StateCount => states.Count;
		public Drawable GetStateDrawable (int index) => states [index];
	}

	[Register ("android/graphics/drawable/ClipDrawable", DoNotGenerateAcw = true)]
	public class ClipDrawable : Drawable
	{
		public ClipDrawable (Drawable drawable, [GeneratedEnum] GravityFlags gravity, [GeneratedEnum] ClipDrawableOrientation orientation) { Drawable = drawable; }
		public Drawable Drawable { get; }
	}

	[Register ("android/graphics/drawable/ShapeDrawable", DoNotGenerateAcw = true)]
	public class ShapeDrawable : Drawable
	{
		public ShapeDrawable (Shapes.Shape s) { Shape = s; }
		public Shapes.Shape Shape { get; }
		public Paint Paint { get; } = new Paint ();
	}
}

namespace Android.Graphics.Drawables.Shapes
{
	[Register ("android/graphics/drawable/shapes/Shape", DoNotGenerateAcw = true)]
	public abstract class Shape : Java.Lang.Object { }

	[Register ("android/graphics/drawable/shapes/RoundRectShape", DoNotGenerateAcw = true)]
	public class RoundRectShape : Shape
	{
		public RoundRectShape (float [] outerRadii, Android.Graphics.RectF inset, float [] innerRadii) { OuterRadii = outerRadii; }
		public float [] OuterRadii { get; }
	}
}
