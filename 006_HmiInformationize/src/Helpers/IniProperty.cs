/*
 * Holds one name, value and comment as settable strings, with no parsing, defaults or validation
 * of its own.
 */
using Hmi.Core;
using Newtonsoft.Json;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Windows;

namespace Hmi.Informationize.Helpers
{
    public class IniProperty
    {
        public string Name { get; set; }

        public string Value { get; set; }

        public string Comment { get; set; }

        public IniProperty()
        {
        }
    }
}
