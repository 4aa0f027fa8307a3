/*
 * Holds a type string, a timezone string and an extension object that has no members.
 */
namespace ZenriDex.Models.Requests
{
    public class TokenParameters
    {
        public string type;
        public string timezone;

        public class Extension
        {
        
        }

        public Extension extension;
    }
}
