using System;
using System.Collections.Generic;
using System.Text;

namespace melrorio
{
	/// <summary>
	/// Summary description for xx_String.
	/// </summary>
    public static class xx_String
    {
        /// <summary>
        /// Prefix the prefix string in front of the value using no separator.
        /// </summary>
        /// <param name="prefix">The string to use as the prefix</param>
        /// <param name="value">The value to wrap</param>
        /// <returns></returns>
        public static string Prefix(string prefix, string value)
        {
            return Prefix(prefix, "", value);
        }

        /// <summary>
        /// Prefix the prefix string in front of the value using the separator.
        /// </summary>
        /// <param name="prefix">The string to use as the prefix</param>
        /// <param name="prefixSeparator">Separator between prefix and value</param>
        /// <param name="value">The value to wrap</param>
        /// <returns></returns>
        public static string Prefix(string prefix, string prefixSeparator, string value)
        {
            if (string.IsNullOrEmpty(prefix))
            {
                return value;
            }

            if (string.IsNullOrEmpty(value))
            {
                return prefix;
            }

            return string.Format("{0}{1}{2}", prefix, prefixSeparator, value);
        }

        /// <summary>
        /// Suffix the suffix string in back of the value using no separator.
        /// </summary>
        /// <param name="suffix">The string to use as the suffix</param>
        /// <param name="value">The value to wrap</param>
        /// <returns></returns>
        public static string Suffix(string value, string suffix)
        {
            return Suffix(value, "", suffix);
        }

        /// <summary>
        /// Suffix the suffix string in back of the value using the separator.
        /// </summary>
        /// <param name="suffixSeparator">Separator between value and suffix</param>
        /// <param name="suffix">The string to use as the suffix</param>
        /// <param name="value">The value to wrap</param>
        /// <returns></returns>
        public static string Suffix(string value, string suffixSeparator, string suffix)
        {
            if (string.IsNullOrEmpty(suffix))
            {
                return value;
            }

            if (string.IsNullOrEmpty(value))
            {
                return suffix;
            }

            return string.Format("{0}{1}{2}", value, suffixSeparator, suffix);
        }


        private static int LineCountInfo(string text, int lineIndex, out int startIndexOfLine)
        {
            int lineCount = 0;
            int previousIndex = -1;
            startIndexOfLine = -1;

            if (string.IsNullOrEmpty(text) == false)
            {
                if (lineIndex == 0)
                {
                    startIndexOfLine = 0;
                }

                char[] chars = { '\r', '\n' };
                do
                {
                    previousIndex = text.IndexOfAny(chars, previousIndex + 1); // continue to search after previous index
                    if (previousIndex >= 0 && previousIndex < text.Length - 1)
                    {
                        // Check the next char if it is \n or \r
                        char nextChar = chars[0];
                        if (text[previousIndex] == nextChar)
                        {
                            nextChar = chars[1];
                        }

                        if (text[previousIndex + 1] == nextChar)
                        {
                            previousIndex++;
                        }
                    }

                    lineCount++;
                    if ((lineCount == lineIndex) && (previousIndex >= 0))
                    {
                        startIndexOfLine = previousIndex + 1;
                    }

                }
                while (previousIndex >= 0 && previousIndex < text.Length && (lineIndex < 0 || lineIndex > lineCount)); // find the newline character
            }

            return lineCount;
        }

        /// <summary>
        /// Count the number of lines in a text
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static int LineCount(string text)
        {
            int startIndexOfLine = -1;
            return LineCountInfo(text, -1, out startIndexOfLine);
        }

        /// <summary>
        /// Get the StartIndex of a specific line
        /// </summary>
        /// <param name="text">The string to search</param>
        /// <param name="lineIndex">The line to find</param>
        /// <returns></returns>
        public static int StartIndexOfLine(string text, int lineIndex)
        {
            int startIndexOfLine = -1;
            LineCountInfo(text, lineIndex, out startIndexOfLine);

            return startIndexOfLine;
        }

        /// <summary>
        /// UppercaseFirst
        /// </summary>
        /// <param name="s">String to UppercaseFirst</param>
        /// <returns>The give string, but with the first letter in UpperCase</returns>
        public static string UppercaseFirst(string s)
        {
            string str = string.Empty;

            if (string.IsNullOrEmpty(s) == false)
            {
                str = string.Format("{0}{1}", char.ToUpper(s[0]), s.Substring(1));
            }
            return str;
        }

        /// <summary>
        /// ReverseString
        /// </summary>
        /// <param name="s">String to reverse</param>
        /// <returns>Reversed string</returns>
        public static string ReverseString(string s)
        {
            String resultString = string.Empty;

            if (string.IsNullOrEmpty(s) == false)
            {
                resultString = s;
                if (s.Length > 1)
                {
                    resultString = "";
                    for (int i = s.Length - 1; i >= 0; i--)
                    {
                        resultString = resultString + s.Substring(i, 1);
                    }
                }
            }

            return resultString;
        }


        /// <summary>
        /// WildcardMatch a value
        /// </summary>
        ///<param name="value">The value to match</param>
        ///<param name="pattern">Wildcard expression to match, can be a CS separated list</param>
        ///<returns>Is true if value matches the expression</returns>
        public static bool WildcardMatch(string value, string pattern)
        {
            bool isMatching = false;
            bool isValueEmpty = string.IsNullOrEmpty(value);
            bool isPatternEmpty = string.IsNullOrEmpty(pattern);
            if (isValueEmpty && isPatternEmpty)
            {
                isMatching = true;
            }
            else if ((isValueEmpty == false) && (isPatternEmpty == false))
            {
                if (pattern.Contains(","))  // comma separated list as in "1998, 1999"
                {
                    string[] patterns = pattern.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; (i < patterns.Length) && (isMatching == false); i++)
                    {
                        isMatching = WildcardMatch(value, patterns[i].Trim());
                    }
                }
                else  // plain wildcard expression
                {
                    isMatching = true;
                    int indexValue = 0;
                    int indexPattern = 0;
                    while ((indexValue < value.Length) && (indexPattern < pattern.Length) && isMatching)
                    {
                        if (pattern[indexPattern] == '*')
                        {
                            if (indexPattern == pattern.Length - 1)
                            {
                                indexValue = value.Length;
                            }
                            else if (indexPattern == 0)
                            {
                                if (pattern[pattern.Length - 1] != '*')
                                {
                                    string reversePattern = xx_String.ReverseString(pattern);
                                    isMatching = WildcardMatch(xx_String.ReverseString(value), reversePattern);
                                    indexValue = value.Length;
                                }
                                else
                                {
                                    // Find the first character and  try to match the rest of the string
                                    string shortenPattern = pattern.Substring(1);
                                    isMatching = false;
                                    for (string subString = value; (subString.Length > 0) && isMatching == false; subString = subString.Substring(1))
                                    {
                                        isMatching = WildcardMatch(subString, shortenPattern);
                                    }

                                    indexValue = value.Length;
                                }
                            }
                            else
                            {
                                // The search of the last term can be done by reversing the pattern and the value
                                string reversePattern = xx_String.ReverseString(pattern.Substring(indexPattern));
                                isMatching = WildcardMatch(xx_String.ReverseString(value.Substring(indexValue)), reversePattern);
                                indexValue = value.Length;
                            }
                        }
                        else if (pattern[indexPattern] == '?')
                        {
                            if ((indexValue == value.Length - 1) && (indexPattern < pattern.Length - 1))
                            {
                                // Value ends here but pattern does not end yet.
                                isMatching = (pattern.Substring(indexPattern + 1).Trim('*').Length == 0);
                            }
                            else if ((indexValue < value.Length - 1) && (indexPattern == pattern.Length - 1))
                            {
                                isMatching = false;
                            }
                            indexValue++;
                            indexPattern++;
                        }
                        else if (pattern[indexPattern] != value[indexValue])
                        {
                            isMatching = false;
                        }
                        else if ((indexValue == value.Length - 1) && (indexPattern < pattern.Length - 1))
                        {
                            // Value ends here but pattern does not end yet.
                            isMatching = ((indexPattern == pattern.Length - 2) && (pattern[indexPattern + 1] == '*')); // is the last patter '*' the only thing left
                            indexValue = value.Length;  // Finish the value
                        }
                        else if ((indexValue < value.Length - 1) && (indexPattern == pattern.Length - 1))
                        {
                            isMatching = false;
                        }
                        else
                        {
                            indexValue++;
                            indexPattern++;
                        }
                    }//of while ((indexValue<value.Length) && (indexPattern<pattern.Length) && isMatching)
                }
            }

            return isMatching;
        }

        /// <summary>
        /// Convert a number e. g. an index in an alphabetic list to a character
        /// </summary>
        /// <param name="number">The index to an alphabetic table</param>
        /// <returns>The chararacterstring</returns>
        public static string NumberToCharacterString(int number)
        {
            List<int> characters = new List<int>();
            int charactersInUse = 26;   // 'Z' - 'A' + 1
            int col = Math.Abs(number);
            while (col > 0)
            {
                col--;
                characters.Add(col % charactersInUse);
                col /= charactersInUse;
            }

            StringBuilder result = new StringBuilder(characters.Count);
            if (number < 0)
            {
                result.Append('[');
            }

            for (int i = characters.Count - 1; i >= 0; i--)
            {
                char c = Convert.ToChar((int)'A' + characters[i]);
                result.Append(c);
            }

            if (number < 0)
            {
                result.Append(']');
            }

            return result.ToString();
        }
    }
}
