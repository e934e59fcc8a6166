using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace melrorio
{
    /// <summary>
    /// Keywords (lower case names with values) that replace %keyword% in a text;
    /// the global keywords are the environment variables.
    /// </summary>
    public class xx_Keywords
    {
        private static readonly Regex s_keyword = new Regex("%([^%\\s]+)%");
        private Dictionary<string, object> m_words = new Dictionary<string, object>();

        public xx_Keywords() : this(true)
        {
        }

        public xx_Keywords(bool global)
        {
            if (global)
            {
                foreach (DictionaryEntry variable in Environment.GetEnvironmentVariables())
                {
                    Add((string)variable.Key, variable.Value);
                }
            }
        }

        public void Add(string keyword, object value)
        {
            m_words[keyword.ToLower()] = value;
        }

        public void Add(Dictionary<string, object> words)
        {
            foreach (KeyValuePair<string, object> word in words)
            {
                Add(word.Key, word.Value);
            }
        }

        public List<string> FindKeywords(string text)
        {
            List<string> keywords = new List<string>();
            foreach (Match match in s_keyword.Matches(text ?? ""))
            {
                keywords.Add(match.Groups[1].Value.ToLower());
            }
            return keywords;
        }

        public string Replace(string text)
        {
            return Replace(text, m_words);
        }

        public static string KeywordReplace(string text, Dictionary<string, object> words, bool global)
        {
            xx_Keywords keywords = new xx_Keywords(global);
            keywords.Add(words);
            return keywords.Replace(text);
        }

        private static string Replace(string text, Dictionary<string, object> words)
        {
            if (text == null)
            {
                return null;
            }
            return s_keyword.Replace(text, delegate(Match match)
            {
                object value;
                if (!words.TryGetValue(match.Groups[1].Value.ToLower(), out value))
                {
                    return match.Value;
                }
                return Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            });
        }
    }
}
