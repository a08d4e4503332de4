/*
 * Models an INI file as named IniSection objects, plus a comment character and a flag for spacing
 * between name and value. The path and reader constructors pass their argument to the matching
 * private Load overload. Load and Save return without reading or writing anything, and Section,
 * Sections and ToString return null.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace Hmi.BaseTool
{
    public class IniFile
    {
        /// <summary>
        /// Readonly and assigned in no constructor, so it stays null for every instance.
        /// </summary>
        private readonly IDictionary<String, IniSection> _sections;

        private bool _writeSpacingBetweenNameAndValue;

        private char _commentChar;

        public IniFile() { }

        public IniFile(String path)
        {
            Load(path);
        }

        public IniFile(TextReader reader)
        {
            Load(reader);

        }

        private void Load(String path)
        {

        }


        private void Load(TextReader reader)
        {

        }

        public IniSection Section(String sectionName)
        {
            return null;
        }

        public void RemoveSection(String sectionName)
        {
            

        }

        /// <summary>
        /// Reads always give true and any assigned value is discarded; CommentChar likewise always
        /// reads as '\0'.
        /// </summary>
        public bool WriteSpacingBetweenNameAndValue
        {
            get { return true; }
            set {  }
        }

        public char CommentChar
        {
            get { return '\0'; }
            set { }
        }

        public IniSection[] Sections
        {
            get
            {
                return null;
            }
        }

        public void Save(String path)
        {
            

        }

        public void Save(TextWriter writer)
        {
           

        }

        public override string ToString()
        {
            return null;
        }
    }
}
