/*
 * Holds on/off choices for four standard delimiters plus one custom delimiter, and builds them
 * into one string of delimiter characters. The defaults (all four standard on, custom off and
 * empty) are set on the fields and restored by ResetToDefault. GetSelectedDelimiters reads the
 * current flags on each call, so property changes take effect at once.
 */
using System;

namespace Hmi.Units.Component.FunctionDomain
{
    [Serializable]
    public class DelimiterConfig
    {
        private bool _useComma = true;
        private bool _useSemicolon = true;
        private bool _useSpace = true;
        private bool _useTab = true;
        private bool _useCustom = false;
        private string _customDelimiter = "";

        public DelimiterConfig()
        {
        }

        public DelimiterConfig(bool useComma, bool useSemicolon, bool useSpace, bool useTab, bool useCustom, string customDelimiter = "")
        {
            _useComma = useComma;
            _useSemicolon = useSemicolon;
            _useSpace = useSpace;
            _useTab = useTab;
            _useCustom = useCustom;
            // Null becomes empty so the Trim in GetSelectedDelimiters never sees null.
            _customDelimiter = customDelimiter ?? "";
        }

        public bool UseComma { get { return _useComma; } set { _useComma = value; } }
        public bool UseSemicolon { get { return _useSemicolon; } set { _useSemicolon = value; } }
        public bool UseSpace { get { return _useSpace; } set { _useSpace = value; } }
        public bool UseTab { get { return _useTab; } set { _useTab = value; } }
        public bool UseCustom { get { return _useCustom; } set { _useCustom = value; } }
        public string CustomDelimiter { get { return _customDelimiter; } set { _customDelimiter = value ?? ""; } }

        /// <summary>
        /// Appends in fixed order comma, semicolon, space, tab, then custom. Example: only comma
        /// and tab on, plus custom " | ", gives ",\t|". With every flag off the result is empty.
        /// </summary>
        public string GetSelectedDelimiters()
        {
            string r = "";
            if (_useComma) r += ",";
            if (_useSemicolon) r += ";";
            if (_useSpace) r += " ";
            if (_useTab) r += "\t";
            // The custom text is trimmed before it is appended, so a whitespace-only custom value
            // adds nothing.
            if (_useCustom) { string t = _customDelimiter.Trim(); if (t.Length>0) r += t; }
            return r;
        }

        public void ResetToDefault()
        {
            _useComma = true;
            _useSemicolon = true;
            _useSpace = true;
            _useTab = true;
            _useCustom = false;
            _customDelimiter = "";
        }
    }
}
