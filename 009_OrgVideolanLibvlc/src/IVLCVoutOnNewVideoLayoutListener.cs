using System;
using Android.Runtime;
using Android.Views;
using Java.Lang;

namespace Org.Videolan.Libvlc
{
	[Register ("org/videolan/libvlc/IVLCVout$OnNewVideoLayoutListener", "", "Org.Videolan.Libvlc.IVLCVoutOnNewVideoLayoutListenerInvoker")]
	public interface IVLCVoutOnNewVideoLayoutListener : global::Android.Runtime.IJavaObject, global::System.IDisposable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/interface[@name='IVLCVout.OnNewVideoLayoutListener' and count(../../@apiLevel)=0]/method[@name='onNewVideoLayout' and count(parameter)=7 and parameter[1][@type='org.videolan.libvlc.IVLCVout'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int']]"
		[Register ("onNewVideoLayout", "(Lorg/videolan/libvlc/IVLCVout;IIIIII)V", "GetOnNewVideoLayout_Lorg_videolan_libvlc_IVLCVout_IIIIIIHandler:Org.Videolan.Libvlc.IVLCVoutOnNewVideoLayoutListenerInvoker, VlcXamarin")]
		void OnNewVideoLayout (IVLCVout p0, int p1, int p2, int p3, int p4, int p5, int p6);
	}
}
