using System;
using Android.Runtime;
using Android.Views;
using Java.Lang;

namespace Org.Videolan.Libvlc
{
	[Register ("org/videolan/libvlc/IVLCVout", "", "Org.Videolan.Libvlc.IVLCVoutInvoker")]
	public interface IVLCVout : global::Android.Runtime.IJavaObject, global::System.IDisposable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/interface[@name='IVLCVout' and count(../../@apiLevel)=0]/method[@name='addCallback' and count(parameter)=1 and parameter[1][@type='org.videolan.libvlc.IVLCVout.Callback']]"
		[Register ("addCallback", "(Lorg/videolan/libvlc/IVLCVout$Callback;)V", "GetAddCallback_Lorg_videolan_libvlc_IVLCVout_Callback_Handler:Org.Videolan.Libvlc.IVLCVoutInvoker, VlcXamarin")]
		void AddCallback (IVLCVoutCallback p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/interface[@name='IVLCVout' and count(../../@apiLevel)=0]/method[@name='areViewsAttached' and count(parameter)=0]"
		[Register ("areViewsAttached", "()Z", "GetAreViewsAttachedHandler:Org.Videolan.Libvlc.IVLCVoutInvoker, VlcXamarin")]
		bool AreViewsAttached ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/interface[@name='IVLCVout' and count(../../@apiLevel)=0]/method[@name='attachViews' and count(parameter)=0]"
		[Register ("attachViews", "()V", "GetAttachViewsHandler:Org.Videolan.Libvlc.IVLCVoutInvoker, VlcXamarin")]
		void AttachViews ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/interface[@name='IVLCVout' and count(../../@apiLevel)=0]/method[@name='attachViews' and count(parameter)=1 and parameter[1][@type='org.videolan.libvlc.IVLCVout.OnNewVideoLayoutListener']]"
		[Register ("attachViews", "(Lorg/videolan/libvlc/IVLCVout$OnNewVideoLayoutListener;)V", "GetAttachViews_Lorg_videolan_libvlc_IVLCVout_OnNewVideoLayoutListener_Handler:Org.Videolan.Libvlc.IVLCVoutInvoker, VlcXamarin")]
		void AttachViews (IVLCVoutOnNewVideoLayoutListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/interface[@name='IVLCVout' and count(../../@apiLevel)=0]/method[@name='detachViews' and count(parameter)=0]"
		[Register ("detachViews", "()V", "GetDetachViewsHandler:Org.Videolan.Libvlc.IVLCVoutInvoker, VlcXamarin")]
		void DetachViews ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/interface[@name='IVLCVout' and count(../../@apiLevel)=0]/method[@name='removeCallback' and count(parameter)=1 and parameter[1][@type='org.videolan.libvlc.IVLCVout.Callback']]"
		[Register ("removeCallback", "(Lorg/videolan/libvlc/IVLCVout$Callback;)V", "GetRemoveCallback_Lorg_videolan_libvlc_IVLCVout_Callback_Handler:Org.Videolan.Libvlc.IVLCVoutInvoker, VlcXamarin")]
		void RemoveCallback (IVLCVoutCallback p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/interface[@name='IVLCVout' and count(../../@apiLevel)=0]/method[@name='sendMouseEvent' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("sendMouseEvent", "(IIII)V", "GetSendMouseEvent_IIIIHandler:Org.Videolan.Libvlc.IVLCVoutInvoker, VlcXamarin")]
		void SendMouseEvent (int p0, int p1, int p2, int p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/interface[@name='IVLCVout' and count(../../@apiLevel)=0]/method[@name='setSubtitlesSurface' and count(parameter)=1 and parameter[1][@type='android.graphics.SurfaceTexture']]"
		[Register ("setSubtitlesSurface", "(Landroid/graphics/SurfaceTexture;)V", "GetSetSubtitlesSurface_Landroid_graphics_SurfaceTexture_Handler:Org.Videolan.Libvlc.IVLCVoutInvoker, VlcXamarin")]
		void SetSubtitlesSurface (global::Android.Graphics.SurfaceTexture p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/interface[@name='IVLCVout' and count(../../@apiLevel)=0]/method[@name='setSubtitlesSurface' and count(parameter)=2 and parameter[1][@type='android.view.Surface'] and parameter[2][@type='android.view.SurfaceHolder']]"
		[Register ("setSubtitlesSurface", "(Landroid/view/Surface;Landroid/view/SurfaceHolder;)V", "GetSetSubtitlesSurface_Landroid_view_Surface_Landroid_view_SurfaceHolder_Handler:Org.Videolan.Libvlc.IVLCVoutInvoker, VlcXamarin")]
		void SetSubtitlesSurface (global::Android.Views.Surface p0, global::Android.Views.ISurfaceHolder p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/interface[@name='IVLCVout' and count(../../@apiLevel)=0]/method[@name='setSubtitlesView' and count(parameter)=1 and parameter[1][@type='android.view.SurfaceView']]"
		[Register ("setSubtitlesView", "(Landroid/view/SurfaceView;)V", "GetSetSubtitlesView_Landroid_view_SurfaceView_Handler:Org.Videolan.Libvlc.IVLCVoutInvoker, VlcXamarin")]
		void SetSubtitlesView (global::Android.Views.SurfaceView p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/interface[@name='IVLCVout' and count(../../@apiLevel)=0]/method[@name='setSubtitlesView' and count(parameter)=1 and parameter[1][@type='android.view.TextureView']]"
		[Register ("setSubtitlesView", "(Landroid/view/TextureView;)V", "GetSetSubtitlesView_Landroid_view_TextureView_Handler:Org.Videolan.Libvlc.IVLCVoutInvoker, VlcXamarin")]
		void SetSubtitlesView (global::Android.Views.TextureView p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/interface[@name='IVLCVout' and count(../../@apiLevel)=0]/method[@name='setVideoSurface' and count(parameter)=1 and parameter[1][@type='android.graphics.SurfaceTexture']]"
		[Register ("setVideoSurface", "(Landroid/graphics/SurfaceTexture;)V", "GetSetVideoSurface_Landroid_graphics_SurfaceTexture_Handler:Org.Videolan.Libvlc.IVLCVoutInvoker, VlcXamarin")]
		void SetVideoSurface (global::Android.Graphics.SurfaceTexture p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/interface[@name='IVLCVout' and count(../../@apiLevel)=0]/method[@name='setVideoSurface' and count(parameter)=2 and parameter[1][@type='android.view.Surface'] and parameter[2][@type='android.view.SurfaceHolder']]"
		[Register ("setVideoSurface", "(Landroid/view/Surface;Landroid/view/SurfaceHolder;)V", "GetSetVideoSurface_Landroid_view_Surface_Landroid_view_SurfaceHolder_Handler:Org.Videolan.Libvlc.IVLCVoutInvoker, VlcXamarin")]
		void SetVideoSurface (global::Android.Views.Surface p0, global::Android.Views.ISurfaceHolder p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/interface[@name='IVLCVout' and count(../../@apiLevel)=0]/method[@name='setVideoView' and count(parameter)=1 and parameter[1][@type='android.view.SurfaceView']]"
		[Register ("setVideoView", "(Landroid/view/SurfaceView;)V", "GetSetVideoView_Landroid_view_SurfaceView_Handler:Org.Videolan.Libvlc.IVLCVoutInvoker, VlcXamarin")]
		void SetVideoView (global::Android.Views.SurfaceView p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/interface[@name='IVLCVout' and count(../../@apiLevel)=0]/method[@name='setVideoView' and count(parameter)=1 and parameter[1][@type='android.view.TextureView']]"
		[Register ("setVideoView", "(Landroid/view/TextureView;)V", "GetSetVideoView_Landroid_view_TextureView_Handler:Org.Videolan.Libvlc.IVLCVoutInvoker, VlcXamarin")]
		void SetVideoView (global::Android.Views.TextureView p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/interface[@name='IVLCVout' and count(../../@apiLevel)=0]/method[@name='setWindowSize' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setWindowSize", "(II)V", "GetSetWindowSize_IIHandler:Org.Videolan.Libvlc.IVLCVoutInvoker, VlcXamarin")]
		void SetWindowSize (int p0, int p1);
	}
}
