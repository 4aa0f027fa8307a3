/*
 * Estimates a string's size in kilobytes from its character count, so 2048 characters give 2.0.
 */
namespace ZenriDex.Data
{
    public static class StringExtensions
    {
        public static double SizeInKb(this string message)
        {
            return (double) message.Length / 1024;
        }
    }
}
