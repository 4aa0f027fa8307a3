/*
 * Fixed message-kind labels: Broadcast, Request and Response, each a property that returns its own
 * name as a string.
 */
namespace ZenriDex.Data.Logging
{
   public static class Constants
   {
      public static class Message
      {
         public static string Broadcast { get { return "Broadcast"; } }

         public static string Request { get { return "Request"; } }

         public static string Response { get { return "Response"; } }
      }
   }
}
