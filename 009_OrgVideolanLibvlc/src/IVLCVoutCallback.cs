using System;
using Android.Runtime;
using Android.Views;
using Java.Lang;

namespace Org.Videolan.Libvlc
{
	/// <summary>
	/// <para>Callback for the vout procedure. </para>
	/// </summary>
	[Register ("org/videolan/libvlc/IVLCVout$Callback", "", "Org.Videolan.Libvlc.IVLCVoutCallbackInvoker")]
	public interface IVLCVoutCallback : global::Android.Runtime.IJavaObject, global::System.IDisposable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/interface[@name='IVLCVout.Callback' and count(../../@apiLevel)=0]/method[@name='onSurfacesCreated' and count(parameter)=1 and parameter[1][@type='org.videolan.libvlc.IVLCVout']]"
		[Register ("onSurfacesCreated", "(Lorg/videolan/libvlc/IVLCVout;)V", "GetOnSurfacesCreated_Lorg_videolan_libvlc_IVLCVout_Handler:Org.Videolan.Libvlc.IVLCVoutCallbackInvoker, VlcXamarin")]
		void OnSurfacesCreated (IVLCVout p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/interface[@name='IVLCVout.Callback' and count(../../@apiLevel)=0]/method[@name='onSurfacesDestroyed' and count(parameter)=1 and parameter[1][@type='org.videolan.libvlc.IVLCVout']]"
		[Register ("onSurfacesDestroyed", "(Lorg/videolan/libvlc/IVLCVout;)V", "GetOnSurfacesDestroyed_Lorg_videolan_libvlc_IVLCVout_Handler:Org.Videolan.Libvlc.IVLCVoutCallbackInvoker, VlcXamarin")]
		void OnSurfacesDestroyed (IVLCVout p0);
	}
}
