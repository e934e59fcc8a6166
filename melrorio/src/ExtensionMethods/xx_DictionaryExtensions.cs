/*
 * Merges one dictionary into another, with a choice about existing keys, and adds settings values
 * keyed by their full names with each value formatted as a string through the parser helper.
 */
using System.Collections.Generic;
using melrorio.Settings;

namespace melrorio.Extensions
{
    public static class xx_DictionaryExtensions
    {
        public static void AddRange<TKey, TValue>(this Dictionary<TKey, TValue> me, Dictionary<TKey, TValue> otherValues)
        {
            // The two-argument overload overwrites by default, so values from otherValues replace
            // any existing entries with the same key.
            AddRange(me, otherValues, true);
        }

        public static void AddRange<TKey, TValue>(this Dictionary<TKey, TValue> me, Dictionary<TKey, TValue> otherValues, bool overwrite)
        {
            // A null source dictionary makes the call do nothing, but a null target throws as soon
            // as a key is checked.
            if (otherValues != null)
            {
                foreach (KeyValuePair<TKey, TValue> pair in otherValues)
                {
                    if (!me.ContainsKey(pair.Key))
                    {
                        me.Add(pair.Key, pair.Value);
                    }
                    else if (overwrite)
                    {
                        me[pair.Key] = pair.Value;
                    }
                }
            }
        }

        public static void AddValues(this Dictionary<string, string> me, params xx_Value[] values)
        {
            foreach (xx_Value val in values)
            {
                // Existing keys are never replaced here, so if two values share a FullName, the
                // first one wins.
                if (!me.ContainsKey(val.FullName))
                {
                    me.Add(val.FullName, xx_ParserHelper.FormatValue(val.Value));
                }
            }
        }
    }
}
