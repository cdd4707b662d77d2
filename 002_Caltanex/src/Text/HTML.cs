using System;
using System.Net;
using System.Text.RegularExpressions;

namespace Caltanex.Text {
    /// <summary>
    /// Reading and rewriting HTML text.
    /// </summary>
    public static class HTML {
        /// <summary>
        /// The text of an HTML fragment: script and style blocks and all tags removed, line and
        /// paragraph breaks kept as new lines, entities decoded.
        /// </summary>
        public static string PlainText(this string Html) {
            if (string.IsNullOrEmpty(Html)) return string.Empty;
            string s = Regex.Replace(Html, @"<(script|style)\b.*?</\1\s*>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            s = Regex.Replace(s, @"<\s*br\s*/?\s*>|</\s*(p|div|tr|li|h[1-6])\s*>", "\r\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<[^>]*>", "");
            return WebUtility.HtmlDecode(s).Trim();
        }

        private static Match FindAttribute(string Tag, string Attribute) {
            // name = "value", name = 'value' or name = value; group "v" is the value, without quotes.
            return Regex.Match(Tag ?? string.Empty,
                @"(?<=[\s<])" + Regex.Escape(Attribute) + @"\s*=\s*(?:""(?<v>[^""]*)""?|'(?<v>[^']*)'?|(?<v>[^\s>""']*))",
                RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// The value of an attribute of a tag (TagAttribute("&lt;img src=\"a.png\"&gt;", "SRC") gives
        /// "a.png"), or an empty string when the tag has no such attribute.
        /// </summary>
        public static string TagAttribute(string Tag, string Attribute) {
            Match m = FindAttribute(Tag, Attribute);
            return m.Success ? m.Groups["v"].Value : string.Empty;
        }

        /// <summary>
        /// Replaces, in the tag, the attribute from its name to the end of its value (the closing
        /// quote stays) with NewText: SetTagAttribute(ref tag, "SRC", "SRC=\"b.png") turns
        /// &lt;img src="a.png"&gt; into &lt;img SRC="b.png"&gt;. A tag without the attribute is
        /// left as it is.
        /// </summary>
        public static void SetTagAttribute(ref string Tag, string Attribute, string NewText) {
            Match m = FindAttribute(Tag, Attribute);
            if (!m.Success) return;
            Group v = m.Groups["v"];
            int end = v.Index + v.Length;
            Tag = Tag.Substring(0, m.Index) + NewText + Tag.Substring(end);
        }
    }
}
