/*
 * Turns one string of separated key=value pieces into a lookup. The constructor keeps the text
 * (null becomes ""), and Split parses it with the current Separator, Separatorb and DecodeBase64.
 * The indexer then reads the parsed values, giving "" for a missing key. Split must run after any
 * change to those settings and before reading.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Ixlelin.Framework.Data
{
    /// <summary>
    /// Splits "key=value" pieces; with DecodeBase64 each piece is Base64 before it is split.
    /// </summary>
    public class Spliter
    {
        private string _Text;
        private Dictionary<string, string> _Values = new Dictionary<string, string>();

        public char Separator { get; set; } = '|';
        public char Separatorb { get; set; } = '=';
        public bool DecodeBase64 { get; set; }

        public Spliter(string cText)
        {
            _Text = cText ?? "";
        }

        public void Split()
        {
            _Values.Clear();
            // Empty pieces are dropped, so "a=1||b=2" yields two pairs.
            foreach (string cPiece in _Text.Split(new char[] { Separator }, StringSplitOptions.RemoveEmptyEntries))
            {
                // With DecodeBase64 set, a piece that is not valid Base64 makes
                // Convert.FromBase64String throw a FormatException.
                string z = DecodeBase64 ? Encoding.UTF8.GetString(Convert.FromBase64String(cPiece)) : cPiece;
                // Only the first Separatorb splits, so "k=a=b" gives key "k" and value "a=b". A
                // piece without that separator is skipped, and a repeated key keeps the last
                // value.
                int i = z.IndexOf(Separatorb);
                if (i >= 0)
                {
                    _Values[z.Substring(0, i)] = z.Substring(i + 1);
                }
            }
        }

        internal IEnumerable<string> Keys
        {
            get { return _Values.Keys; }
        }

        public string this[string cKey]
        {
            get
            {
                string z;
                return _Values.TryGetValue(cKey, out z) ? z : "";
            }
        }
    }
}
