// Stand-in for the ERP host's tools (Mirivio.Tools, Mirivio.Langs, Mirivio.Types).
using System;
using System.IO;
using System.Linq;

namespace Mirivio.Tools
{
    public static class CoreTools
    {
        const string Polish = "ąćęłńóśźżĄĆĘŁŃÓŚŹŻ";
        const string Plain = "acelnoszzACELNOSZZ";

        public static string Translate(string text) => text;

        public static bool IsNullOrEmpty(string text) => string.IsNullOrEmpty(text);

        public static void StreamCopy(Stream from, Stream to) => from.CopyTo(to);

        public static bool RemovePrefix(string text, string prefix, out string rest, StringComparison comparison)
        {
            var found = text.StartsWith(prefix, comparison);
            rest = found ? text.Substring(prefix.Length) : text;
            return found;
        }

        public static string RemoveSuffix(string text, string suffix) =>
            text.EndsWith(suffix, StringComparison.Ordinal) ? text.Substring(0, text.Length - suffix.Length) : text;

        public static string WithoutPL(string text) =>
            new string(text.Select(c => Polish.IndexOf(c) is var i && i >= 0 ? Plain[i] : c).ToArray());
    }
}

namespace Mirivio.Langs
{
    [AttributeUsage(AttributeTargets.Class)]
    public class TranslateIgnoreAttribute : Attribute
    {
    }
}

namespace Mirivio.Types
{
    public struct FromTo
    {
    }
}
