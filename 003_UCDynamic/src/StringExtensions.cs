using System;

namespace UC_Dynamic
{
    public static class StringExtensions
    {
        /// <summary>
        /// Returns the number of words in a given string
        /// </summary>
        public static int WordCount(this string str)
        {
            // A null string gives -1, so it can be told apart from an empty string, which gives 0.
            if (str == null)
            {
                return -1;
            }

            // Runs of spaces count as one separator because empty entries are dropped. For
            // example, "a  b " gives 2.
            return str.SplitRemoveEmptyEntries(' ').Length;
        }

        /// <summary>
        /// compares two strings ignoring case
        /// </summary>
        public static bool IgnoreCaseEquals(this string str, string strToCompare)
        {
            if (str == null)
            {
                return false;
            }
            return str.Equals(strToCompare, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns the index of a string ignoring the case
        /// </summary>
        public static int IgnoreCaseIndexOf(this string str, string strToSearch)
        {
            if (str == null)
            {
                return -1;
            }
            // This uses culture-aware comparison, unlike IgnoreCaseEquals, which is ordinal.
            return str.IndexOf(strToSearch, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Splits a string given the character seperators removing any empty string entries
        /// </summary>
        public static string[] SplitRemoveEmptyEntries(this string str, params char[] separators)
        {
            if (str == null)
            {
                return new string[0];
            }
            return str.Split(separators, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// IgnoreCase Contains
        /// </summary>
        public static bool IgnoreCaseContains(this string str, params string[] strToSearch)
        {
            if (str == null)
            {
                return false;
            }

            bool bRet = true;

            foreach (string s in strToSearch)
            {
                if (str.IgnoreCaseIndexOf(s) >= 0)
                {
                    continue;
                }

                // The loop does not stop at the first miss. It goes on checking the rest, but the
                // result stays false.
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// IgnoreCase Contains
        /// </summary>
        public static bool IgnoreCaseContains(this string str, string strToSearch)
        {
            if (str == null)
            {
                return false;
            }

            if (str.IgnoreCaseIndexOf(strToSearch) >= 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
