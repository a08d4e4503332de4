using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace HMI.Core.ManufacturerInfo
{
	/// <summary>
	/// Custom manufacturer specific infos for projects.
	/// </summary>
	public struct ManufacturerInfo
	{
		#region Fields

		/// <summary>
		/// All fields are readonly and set only by the constructor, so a value never changes after
		/// it is built.
		/// </summary>
		private readonly string m_copyright;
		private readonly string m_address;
		private readonly string m_phone;
		private readonly string m_email;
		private readonly string m_url;
		/// <summary>
		/// May be null when the caller leaves out the colour map; the XML reader always passes a
		/// map, though its values may be null.
		/// </summary>
		private readonly Dictionary<string, string> m_specificColors;
		/// <summary>
		/// Defaults to true in the constructor, but the XML reader sets it from the file, so a
		/// missing entry gives false.
		/// </summary>
		private readonly bool m_toolbarForegroundIsWhite;

		#endregion Fields

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="ManufacturerInfo"/> struct.
		/// </summary>
		/// <param name="copyright">Copyright.</param>
		/// <param name="address">Address.</param>
		/// <param name="phone">Phone.</param>
		/// <param name="email">Email.</param>
		/// <param name="url">URL.</param>
		/// <param name="specificColors">Specific colors.</param>
		/// <param name="toolbarForegroundIsWhite">if set to <c>true</c> the foreground is white, else the toolbar foreground color will set to <see cref="ColorsResources.STYLE_CARD_BLACK_TEXTCOLOR"/>.</param>
		public ManufacturerInfo(string copyright, string address, string phone, string email, string url, Dictionary<string, string> specificColors = null, bool toolbarForegroundIsWhite = true)
		{
			m_copyright = copyright;
			m_address = address;
			m_phone = phone;
			m_email = email;
			m_url = url;
			m_specificColors = specificColors;
			m_toolbarForegroundIsWhite = toolbarForegroundIsWhite;
		}

		#endregion Constructor

		#region Properties

		/// <summary>
		/// Gets the copyright.
		/// </summary>
		/// <value>The copyright.</value>
		public readonly string Copyright
		{
			get { return m_copyright; }
		}

		/// <summary>
		/// Gets the address.
		/// </summary>
		/// <value>The address.</value>
		public readonly string Address
		{
			get { return m_address; }
		}

		/// <summary>
		/// Gets the phone.
		/// </summary>
		/// <value>The phone.</value>
		public readonly string Phone
		{
			get { return m_phone; }
		}

		/// <summary>
		/// Gets the mail.
		/// </summary>
		/// <value>The mail.</value>
		public readonly string EMail
		{
			get { return m_email; }
		}

		/// <summary>
		/// Gets the URL.
		/// </summary>
		/// <value>The URL.</value>
		public readonly string Url
		{
			get { return m_url; }
		}

		/// <summary>
		/// Gets the specific colors.
		/// </summary>
		/// <value>The specific colors.</value>
		public readonly Dictionary<string, string> SpecificColors
		{
			get { return m_specificColors; }
		}

		/// <summary>
		/// Gets a value indicating whether the toolbar's foreground color is default black or white.
		/// </summary>
		/// <value><c>true</c> if[toolbar foreground is white]; otherwise, <c>false</c>.</value>
		public readonly bool ToolbarForegroundIsWhite
		{
			get { return m_toolbarForegroundIsWhite; }
		}

		#endregion Properties
	}

	#region XML Serializable Class

	/// <summary>
	/// XML serializable manufacturer info entry class
	/// </summary>
	[Serializable, XmlType(TypeName = "DTM_MANUFACTURER_INFO")]
	public class ManufacturerInfoEntry
	{
		#region Properties

		/// <summary>
		/// Gets or sets the key.
		/// </summary>
		/// <value>The key.</value>
		public string Key { get; set; }

		/// <summary>
		/// Gets or sets the entry.
		/// </summary>
		/// <value>The entry.</value>
		public string Entry { get; set; }

		/// <summary>
		/// Gets or sets the comment.
		/// </summary>
		/// <value>The comment.</value>
		public string Comment { get; set; }

		#endregion Properties
	}

	#endregion XML Serializable Class

	/// <summary>
	/// Reads manufacturer info from xml files.
	/// </summary>
	public class ManufacturerInfoXmlReader : IManufacturerInfoXmlReader
	{
		#region IManufacturerInfoXmlReader Members

		/// <summary>
		/// Reads information from the specified path.
		/// </summary>
		/// <param name="xmlpath">The path.</param>
		/// <returns>The manufacturer info.</returns>
		public ManufacturerInfo Read(string xmlpath)
		{
			// The file must have at least two lines, or the index writes below throw.
			var info = System.IO.File.ReadAllLines(xmlpath);

			// Replaces the second line and the last line before deserializing, so the content of
			// those two lines is never read.
			info[1] = "\x0000";
			// On a two-line file this is the same line that was replaced just above.
			info[info.Length - 1] = "\x0000";

			var builder = new System.Text.StringBuilder();

			foreach (var line in info)
			{
				// Every line, the last one included, gets a trailing separator character, so the
				// line breaks of the file are not kept.
				builder.Append(line + "\x0001");
			}
			// The combined text has to deserialize as a list of DTM_MANUFACTURER_INFO elements, or
			// the serializer throws.
			var manufInfo = ReadEntries(builder.ToString());
			// Every colour key is always present in the map, and its value is null when the file
			// has no matching entry.
			var specificColors = new Dictionary<string, string> {
				{"toolbarBackground", GetEntryValue(manufInfo, "toolbarBackground")},
				{"toolbarForeground", GetEntryValue(manufInfo, "toolbarForeground")},
				{"controlBarForeground", GetEntryValue(manufInfo, "controlBarForeground")},
				{"controlBarBackground", GetEntryValue(manufInfo, "controlBarBackground")},
				{"viewportBackground", GetEntryValue(manufInfo, "viewportBackground")},
				{"viewportControlsBackground", GetEntryValue(manufInfo, "viewportControlsBackground")},
				{"viewportControlsForeground", GetEntryValue(manufInfo, "viewportControlsForeground")},
				{"background", GetEntryValue(manufInfo, "background")},
				{"foreground", GetEntryValue(manufInfo, "foreground")}
			};
			// Convert.ToBoolean gives false for a null value and throws on text other than "True"
			// or "False", matched without regard to case.
			var toolbarForegroundIsWhite = Convert.ToBoolean(GetEntryValue(manufInfo, "toolbarForegroundIsWhite"));
			return new ManufacturerInfo(GetEntryValue(manufInfo, "copyright"), GetEntryValue(manufInfo, "address"),
				GetEntryValue(manufInfo, "phone"), GetEntryValue(manufInfo, "email"), GetEntryValue(manufInfo, "url"),
				specificColors, toolbarForegroundIsWhite);
		}

		#endregion IManufacturerInfoXmlReader Members

		#region Private Methods

		/// <summary>
		/// Gets the value of the entry that contains the specified key.
		/// </summary>
		/// <param name="xmlInfoEntries">The XML info entries.</param>
		/// <param name="key">The key.</param>
		/// <returns>The value entry as <see cref="string"/></returns>
		private static string GetEntryValue(IEnumerable<ManufacturerInfoEntry> xmlInfoEntries, string key)
		{
			ManufacturerInfoEntry returnValue = null;
			foreach (var entry in xmlInfoEntries)
			{
				// The key match is exact and case-sensitive; when a key appears more than once,
				// the first entry wins.
				if (entry.Key == key)
				{
					returnValue = entry;
					break;
				}
			}
			// Returns null both when the key is missing and when the entry has no value.
			return returnValue == null ? null : returnValue.Entry;
		}

		/// <summary>
		/// Reads the specified information.
		/// </summary>
		/// <param name="info">The information.</param>
		/// <returns>The manufacturerInfo entry list.</returns>
		private static List<ManufacturerInfoEntry> ReadEntries(string info)

		{
			using (var sr = new StringReader(info))
			{
				// The serializer is built on every call; a malformed document makes Deserialize
				// throw InvalidOperationException.
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(List<ManufacturerInfoEntry>));
				return (List<ManufacturerInfoEntry>)xmlSerializer.Deserialize(sr);
			}
		}

		#endregion Private Methods
	}
}
