/*
 * Opens a file and wraps it in a CsvHelper reader that uses the invariant culture, so parsing does
 * not depend on the machine's locale.
 */
using System;
using System.Globalization;
using System.IO;
using CsvHelper;

namespace Hmi.LabelImport.Analyzing
{
    public class CSVAnalyzing : IDisposable
    {
        public CsvReader CsvReader;
        private StreamReader streamReader;

        public CSVAnalyzing(string path)
        {
            streamReader = new StreamReader(path);
            CsvReader = new CsvReader(streamReader, CultureInfo.InvariantCulture);
        }


        public void Dispose()
        {
            // The CSV reader is released before the stream it reads from.
            CsvReader?.Dispose();
            streamReader?.Dispose();
        }
    }
}
