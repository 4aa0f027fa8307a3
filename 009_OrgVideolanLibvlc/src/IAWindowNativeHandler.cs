using System;
using Android.Runtime;
using Android.Views;

namespace Org.Videolan.Libvlc
{
	[global::Android.Runtime.Register ("org/videolan/libvlc/IAWindowNativeHandler", "", "Org.Videolan.Libvlc.IAWindowNativeHandlerInvoker")]
	public interface IAWindowNativeHandler : global::Android.Runtime.IJavaObject, global::System.IDisposable
	{
		
		Surface SubtitlesSurface {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/interface[@name='IAWindowNativeHandler' and count(../../@apiLevel)=0]/method[@name='getSubtitlesSurface' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getSubtitlesSurface", "()Landroid/view/Surface;", "GetGetSubtitlesSurfaceHandler:Org.Videolan.Libvlc.IAWindowNativeHandlerInvoker, VlcXamarin")]
			get;
		}

		Surface VideoSurface {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/interface[@name='IAWindowNativeHandler' and count(../../@apiLevel)=0]/method[@name='getVideoSurface' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getVideoSurface", "()Landroid/view/Surface;", "GetGetVideoSurfaceHandler:Org.Videolan.Libvlc.IAWindowNativeHandlerInvoker, VlcXamarin")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/interface[@name='IAWindowNativeHandler' and count(../../@apiLevel)=0]/method[@name='nativeOnMouseEvent' and count(parameter)=5 and parameter[1][@type='long'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[global::Android.Runtime.Register ("nativeOnMouseEvent", "(JIIII)V", "GetNativeOnMouseEvent_JIIIIHandler:Org.Videolan.Libvlc.IAWindowNativeHandlerInvoker, VlcXamarin")]
		void NativeOnMouseEvent (long p0, int p1, int p2, int p3, int p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/interface[@name='IAWindowNativeHandler' and count(../../@apiLevel)=0]/method[@name='nativeOnWindowSize' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("nativeOnWindowSize", "(JII)V", "GetNativeOnWindowSize_JIIHandler:Org.Videolan.Libvlc.IAWindowNativeHandlerInvoker, VlcXamarin")]
		void NativeOnWindowSize (long p0, int p1, int p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/interface[@name='IAWindowNativeHandler' and count(../../@apiLevel)=0]/method[@name='setBuffersGeometry' and count(parameter)=4 and parameter[1][@type='android.view.Surface'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("setBuffersGeometry", "(Landroid/view/Surface;III)Z", "GetSetBuffersGeometry_Landroid_view_Surface_IIIHandler:Org.Videolan.Libvlc.IAWindowNativeHandlerInvoker, VlcXamarin")]
		bool SetBuffersGeometry (global::Android.Views.Surface p0, int p1, int p2, int p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/interface[@name='IAWindowNativeHandler' and count(../../@apiLevel)=0]/method[@name='setCallback' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("setCallback", "(J)Z", "GetSetCallback_JHandler:Org.Videolan.Libvlc.IAWindowNativeHandlerInvoker, VlcXamarin")]
		bool SetCallback (long p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/interface[@name='IAWindowNativeHandler' and count(../../@apiLevel)=0]/method[@name='setWindowLayout' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int']]"
		[global::Android.Runtime.Register ("setWindowLayout", "(IIIIII)V", "GetSetWindowLayout_IIIIIIHandler:Org.Videolan.Libvlc.IAWindowNativeHandlerInvoker, VlcXamarin")]
		void SetWindowLayout (int p0, int p1, int p2, int p3, int p4, int p5);
	}
}
