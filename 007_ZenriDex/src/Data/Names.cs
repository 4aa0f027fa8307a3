/*
 * Constant names used as keys for structured logging properties, such as the class, function, file
 * path and URL. The nested Message names cover message fields; Formatter uses Message.Field as the
 * log placeholder in its header errors.
 */
namespace ZenriDex.Data
{
    public static class Names
    {
        #region Public Properties

        public static string ClassName => "ClassName";
        public static string FilePath => "FilePath";
        public static string FunctionName => "FunctionName";
        public static string Url => "Url";

        #endregion

        #region Public Classes

        /// <summary>
        /// Keys for properties of a logged message, such as its identifier, size, status and type.
        /// </summary>
        public static class Message
        {
            #region Public Properties

            public static string Class => "MessageClass";
            public static string Data => "MessageData";
            public static string Error => "MessageError";
            public static string Field => "MessageField";
            public static string Identifier => "MessageIdentifier";
            public static string Method => "MessageMethod";
            public static string Size => "MessageSize";
            public static string Status => "MessageStatus";
            public static string Type => "MessageType";

            #endregion
        }

        #endregion
    }
}
