/*
 * Holds a type string, a timezone string and a nested extension object that carries one uuid
 * string.
 */
namespace ZenriDex.Models.Requests
{
    public class BLEParameters
    {
        public string type;
        public string timezone;

        public class Extension
        {
            public string uuid;

            public Extension(string uuid)
            {
                this.uuid = uuid;
            }
        }

        /// <summary>
        /// No constructor here assigns this field, so it stays null until a caller sets it.
        /// </summary>
        public Extension extension;
    }
}
