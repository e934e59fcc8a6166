/*
 * Represents a dotted version as a list of text parts and compares versions by value. Both public
 * constructors chain to the private one, which creates the part list, then fill it from a string
 * or a System.Version. Equality and hashing use the dot-joined parts. Ordering pads every part to
 * 11 characters with '0' and compares the resulting strings, so numeric parts of different lengths
 * line up. The padded form is computed once and cached.
 */
using System;
using System.Collections.Generic;

namespace melrorio.VersionCheck
{
    public class xx_Version
    {

        public xx_Version(System.String version)
            : this()
        {
            if (string.IsNullOrEmpty(version))
            {
                throw new System.ArgumentNullException("version cannot be null or empty");
            }

            // Empty segments are dropped, so "1..2" and "1.2." both give the parts "1" and "2".
            foreach (var part in version.Split(new [] {VERSION_SEPARATOR}, System.StringSplitOptions.RemoveEmptyEntries))
            {
                string formatedPart = part;
                int? value = xx_Convert.ToNullableInt(formatedPart);
                // A part for which xx_Convert.ToNullableInt yields a value is stored as that
                // value's text; any other part is kept unchanged.
                if (value.HasValue)
                {
                    formatedPart = value.ToString();
                }
                this.m_parts.Add(formatedPart);
            }
        }

        public xx_Version(System.Version version)
            : this()
        {
            if (version == null)
            {
                throw new System.ArgumentNullException("version cannot be null");
            }

            m_parts.Add(version.Major.ToString());
            m_parts.Add(version.Minor.ToString());
            // System.Version reports -1 for a Build or Revision that was never set, so new
            // Version(1, 2) gives only the two parts "1" and "2".
            if (version.Build != -1)
            {
                m_parts.Add(version.Build.ToString());
            }
            if (version.Revision != -1)
            {
                m_parts.Add(version.Revision.ToString());
            }
        }

        private xx_Version()
        {
            // The public constructors add parts only after this chained call has created the list.
            this.m_parts = new List<string>(4);
            this.m_defaultPaddedVersion = null;
        }

        private const char VERSION_SEPARATOR = '.';
        private List<string> m_parts;
        private System.String m_defaultPaddedVersion;

        public override int GetHashCode()
        {
            // Hashes the same joined text that Equals compares, so versions that are equal also
            // hash equally.
            return this.ToString().GetHashCode();
        }

        public override string ToString()
        {
            return string.Join(VERSION_SEPARATOR.ToString(), this.m_parts.ToArray());
        }

        public override bool Equals(object obj)
        {
            // A non-empty string is parsed into a version first, so Equals("1.2") matches a
            // version built from "1.2". An empty string stays a string and compares unequal.
            if (obj is string)
            {
                if (!String.IsNullOrEmpty(obj as string))
                {
                    obj = new xx_Version((string)obj);
                }
            }
            xx_Version other = obj as xx_Version;
            if (Object.ReferenceEquals(other, null))
            {
                return false;
            }
            return String.Equals(this.ToString(), other.ToString());
        }

        public string ToPaddedString(int paddingCount, char paddingChar)
        {
            List<string> message = new List<string>();
            foreach (string part in m_parts)
            {
                // PadLeft only lengthens a part. A part longer than paddingCount is kept whole.
                message.Add(part.PadLeft(paddingCount, paddingChar));
            }
            return String.Join(VERSION_SEPARATOR.ToString(), message.ToArray());
        }

        public string ToPaddedString()
        {
            // m_parts is changed only in the constructors, so the cached string cannot go stale.
            if (this.m_defaultPaddedVersion == null)
            {
                this.m_defaultPaddedVersion = this.ToPaddedString(11, '0');
            }
            return this.m_defaultPaddedVersion;
        }

        public static int Compare(xx_Version v1, xx_Version v2, bool ignoreCase)
        {
            string v1Padded = "";
            string v2Padded = "";
            // A null version compares as an empty string, which sorts before any non-empty padded
            // version.
            if (v1 != null)
            {
                v1Padded = v1.ToPaddedString();
            }
            if (v2 != null)
            {
                v2Padded = v2.ToPaddedString();
            }

            // Padding makes "1.9" vs "1.10" compare "…0009" with "…0010", so 1.10 is greater.
            return String.Compare(v1Padded, v2Padded, ignoreCase);
        }

        public static bool operator !=(xx_Version v1, xx_Version v2)
        {
            // Object.Equals returns true for two nulls and false for one null; otherwise it calls
            // the instance Equals.
            return !Object.Equals(v1, v2);
        }

        public static bool operator <(xx_Version v1, xx_Version v2)
        {
            bool returnValue = false;
            if (xx_Version.Compare(v1, v2, true) < 0)
            {
                returnValue = true;
            }
            return returnValue;
        }

        public static bool operator <=(xx_Version v1, xx_Version v2)
        {
            bool returnValue = false;
            if (xx_Version.Compare(v1, v2, true) <= 0)
            {
                returnValue = true;
            }
            return returnValue;
        }

        public static bool operator ==(xx_Version v1, xx_Version v2)
        {
            return Object.Equals(v1, v2);
        }

        public static bool operator >(xx_Version v1, xx_Version v2)
        {
            bool returnValue = false;
            if (xx_Version.Compare(v1, v2, true) > 0)
            {
                returnValue = true;
            }
            return returnValue;
        }

        public static bool operator >=(xx_Version v1, xx_Version v2)
        {
            bool returnValue = false;
            if (xx_Version.Compare(v1, v2, true) >= 0)
            {
                returnValue = true;
            }
            return returnValue;
        }
    }
}
