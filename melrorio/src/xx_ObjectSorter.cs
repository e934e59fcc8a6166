using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace melrorio
{
    /// <summary>
    /// Compares objects by a sort expression such as "Location.X, Location.Y DESC": comma separated property paths,
    /// each optionally followed by ASC or DESC.
    /// </summary>
    public class xx_ObjectSorter<T> : IComparer<T>
    {
        private List<KeyValuePair<string[], bool>> m_keys = new List<KeyValuePair<string[], bool>>();

        public xx_ObjectSorter(string sortExpression)
        {
            foreach (string part in sortExpression.Split(','))
            {
                string[] words = part.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                bool descending = words.Length > 1 && words[1].Equals("DESC", StringComparison.OrdinalIgnoreCase);
                m_keys.Add(new KeyValuePair<string[], bool>(words[0].Split('.'), descending));
            }
        }

        public int Compare(T x, T y)
        {
            int result = 0;
            for (int i = 0; result == 0 && i < m_keys.Count; i++)
            {
                result = Comparer.Default.Compare(GetValue(x, m_keys[i].Key), GetValue(y, m_keys[i].Key));
                if (m_keys[i].Value)
                    result = -result;
            }
            return result;
        }

        private static object GetValue(object obj, string[] path)
        {
            foreach (string name in path)
            {
                if (obj == null)
                    break;
                PropertyInfo property = obj.GetType().GetProperty(name);
                obj = property.GetValue(obj, null);
            }
            return obj;
        }
    }
}
