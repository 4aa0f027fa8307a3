/*
 * Sorts rooms by their position in the saved RoomsOrder list, read once at construction. An id
 * missing from the list gets index -1 and sorts first, so order [b, a] arranges c, b, a.
 */
using System.Collections.Generic;

using ZenriDex.Models;
using ZenriDex.Models.Settings;

using Xamarin.Forms;

namespace ZenriDex.Data.Rooms
{
   public class RoomsOrderComparer: IComparer<RoomsModel>, IComparer<RoomsDraggableModel>
   {
      private List<string> roomsList;

      public RoomsOrderComparer()
      {
         roomsList = ((App) Application.Current).State?.RoomsOrder ?? new List<string>();
      }

      public int Compare( RoomsModel x, RoomsModel y )
      {
         return roomsList.IndexOf( x.Id )
                         .CompareTo( roomsList.IndexOf( y.Id ) );
      }

      public int Compare( RoomsDraggableModel x, RoomsDraggableModel y )
      {
         return roomsList.IndexOf( x.Id )
                         .CompareTo( roomsList.IndexOf( y.Id ) );
      }
   }
}
