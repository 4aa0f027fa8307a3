/*
 * Sorts devices within one room by the order saved for that room in DevicesOrderInRooms, captured
 * when the comparer is built. Both device types compare by id through the string overload. An id
 * missing from the saved list, or every id when the room has no entry, gets int.MaxValue, so it
 * sorts after the listed devices and compares equal to other unlisted ids.
 */
using System.Collections.Generic;

using ZenriDex.Models.Device;
using ZenriDex.Models.Responses;

using Xamarin.Forms;

namespace ZenriDex.Data.Rooms
{
   public class RoomsDevicesOrderComparer: IComparer<DeviceListItem>, IComparer<DeviceReportDatum>
   {
      public string RoomId { get; set; }

      private List<string> devicesList = new List<string>();

      public RoomsDevicesOrderComparer( string roomId )
      {
         RoomId = roomId;
         Dictionary<string, List<string>> devicesOrderInRooms = ((App) Application.Current).State?.DevicesOrderInRooms ?? new Dictionary<string, List<string>>();

         if ( devicesOrderInRooms.ContainsKey( roomId ) )
         {
            devicesList = devicesOrderInRooms[roomId];
         }
      }

      public int Compare( DeviceReportDatum x, DeviceReportDatum y )
      {
         return Compare( x.id, y.id );
      }

      public int Compare( DeviceListItem x, DeviceListItem y )
      {
         return Compare( x.Id, y.Id );
      }

      /// <summary>
      /// Returns -1, 0 or 1 explicitly. With the list [d2, d1], comparing d1 with d2 compares index
      /// 1 with 0 and gives 1.
      /// </summary>
      public int Compare( string x, string y )
      {
         int indexX;
         if ( devicesList.Contains( x ) )
         {
            indexX = devicesList.IndexOf( x );
         }
         else
         {
            indexX = int.MaxValue;
         }

         int indexY;
         if ( devicesList.Contains( y ) )
         {
            indexY = devicesList.IndexOf( y );
         }
         else
         {
            indexY = int.MaxValue;
         }

         if ( indexX > indexY )
         {
            return 1;
         }

         if ( indexX < indexY )
         {
            return -1;
         }

         return 0;
      }
   }
}
