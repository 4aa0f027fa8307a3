/*
 * Resolves Java class names in the org/videolan/libvlc package to .NET types. RegisterPackages
 * hands TypeManager the package prefix and a converter. When a class from that package is looked
 * up, the converter builds its mapping table on first use. It then passes the table to Lookup,
 * which gets the managed type name and loads it.
 */
using System;
using Java.Interop;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {

		/// <summary>
		/// Stays null until the first lookup through the converter, then holds the table for all
		/// later lookups.
		/// </summary>
		static string[] package_org_videolan_libvlc_mappings;
		public static void RegisterPackages ()
		{
			// The two arrays are parallel, so the prefix and the converter at the same index
			// belong together.
			TypeManager.RegisterPackages (new string[] {
				"org/videolan/libvlc",
			}, new System.Converter <string, Type>[] {
				lookup_org_videolan_libvlc_package,
			});
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			string t = TypeManager.LookupTypeMapping (mappings, javaType);
			// A class with no table entry yields null rather than throwing.
			if (t == null)
				return null;
			// Type.GetType also returns null if the mapped name cannot be loaded.
			return Type.GetType (t);
		}

		static Type lookup_org_videolan_libvlc_package (string klass)
		{
			if (package_org_videolan_libvlc_mappings == null) {
				// Each entry is "java/name:Managed.Name"; Java nested classes use $ while managed
				// nested types use /.
				package_org_videolan_libvlc_mappings = new string[]{
"org/videolan/libvlc/LibVLC:Org.Videolan.Libvlc.LibVLCLibVLC",
"org/videolan/libvlc/LibVLC$Event:Org.Videolan.Libvlc.LibVLCLibVLC/Event",
"org/videolan/libvlc/Media:Org.Videolan.Libvlc.MediaLibVLC",
"org/videolan/libvlc/Media$AudioTrack:Org.Videolan.Libvlc.MediaLibVLC/AudioTrack",
"org/videolan/libvlc/Media$Event:Org.Videolan.Libvlc.MediaLibVLC/Event",
"org/videolan/libvlc/Media$Meta:Org.Videolan.Libvlc.MediaLibVLC/Meta",
"org/videolan/libvlc/Media$Parse:Org.Videolan.Libvlc.MediaLibVLC/Parse",
"org/videolan/libvlc/Media$ParsedStatus:Org.Videolan.Libvlc.MediaLibVLC/ParsedStatus",
"org/videolan/libvlc/Media$Slave:Org.Videolan.Libvlc.MediaLibVLC/Slave",
"org/videolan/libvlc/Media$State:Org.Videolan.Libvlc.MediaLibVLC/State",
"org/videolan/libvlc/Media$Stats:Org.Videolan.Libvlc.MediaLibVLC/Stats",
"org/videolan/libvlc/Media$SubtitleTrack:Org.Videolan.Libvlc.MediaLibVLC/SubtitleTrack",
"org/videolan/libvlc/Media$Track:Org.Videolan.Libvlc.MediaLibVLC/Track",
"org/videolan/libvlc/Media$Track$Type:Org.Videolan.Libvlc.Media/Track/TrackType",
"org/videolan/libvlc/Media$Type:Org.Videolan.Libvlc.MediaLibVLC/Type",
"org/videolan/libvlc/Media$UnknownTrack:Org.Videolan.Libvlc.MediaLibVLC/UnknownTrack",
"org/videolan/libvlc/Media$VideoTrack:Org.Videolan.Libvlc.MediaLibVLC/VideoTrack",
				};
			}
			return Lookup (package_org_videolan_libvlc_mappings, klass);
		}
	}
}
