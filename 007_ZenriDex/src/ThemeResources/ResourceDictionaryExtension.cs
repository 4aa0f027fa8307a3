/*
 * Flattens one resource dictionary into another, copying its merged dictionaries first so that its
 * own entries overwrite nested ones.
 */
using Xamarin.Forms;

namespace ZenriDex.ThemeResources
{
    public static class ResourceDictionaryExtension
    {
        public static void Merge(this ResourceDictionary mergeInto, ResourceDictionary mergeWith)
        {
            foreach (var inner in mergeWith.MergedDictionaries)
            {
                Merge(mergeInto, inner);
            }

            foreach (var kvp in mergeWith)
            {
                // Setting through the indexer replaces a duplicate key, where Add would throw.
                if (mergeInto.ContainsKey(kvp.Key))
                {
                    mergeInto[kvp.Key] = kvp.Value;
                }
                else
                {
                    mergeInto.Add(kvp.Key, kvp.Value);
                }
            }
        }
    }
}
