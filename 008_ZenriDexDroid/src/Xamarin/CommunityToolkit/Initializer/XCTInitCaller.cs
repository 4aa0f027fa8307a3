/*
 * Calls XCT.Init to set up the Xamarin Community Toolkit helpers.
 */
using Android.Runtime;
using Java.Interop;
using Xamarin.CommunityToolkit.Helpers;

namespace Xamarin.CommunityToolkit.Initializer
{
	sealed class XCTInitCaller
	{
		public void CallInit()
			=> XCT.Init();
	}
}
