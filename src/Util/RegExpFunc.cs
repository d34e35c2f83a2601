/*
 * Thin static wrappers over the Regex class's static methods with default options, returning plain
 * strings and string arrays instead of Match objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Util
{
    public static class RegExpFunc
    {
        public static bool IsMatch(string target, string pattern)
        {
            return Regex.IsMatch(target, pattern);

        }

        public static string Match(string target, string pattern)
        {
            // With no match, Match.Value is an empty string, so "" is returned rather than null.
            return Regex.Match(target, pattern).Value;
        }

        public static string[] Matches(string target, string pattern)
        {
            List<string> matchStringes = new List<string>();
            MatchCollection mc = Regex.Matches(target, pattern);

            // Collects each match's Value in order; no match gives an empty array.
            foreach (Match match in mc)
            {
                matchStringes.Add(match.Value);
            }

            return matchStringes.ToArray();
        }

        public static string Replace(string target, string pattern, string replacer)
        {
            return Regex.Replace(target, pattern, replacer);
        }

        public static string[] Split(string target, string pattern)
        {
            return Regex.Split(target, pattern);
        }
    }
}
