/*
 * Keeps a process-wide dictionary of string settings backed by a flat XML file. Initialize records
 * the directory and file name, empties the dictionary and reads each child element of the
 * Properties root into it. GetValue and SetValue work in memory, and Save writes the dictionary
 * back in that layout. Helpers also encrypt or decrypt UTF-8 text with fixed key material and
 * decode bytes by a numeric code.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Soap;
using System.Text;
using System.Xml;

namespace Alritec.FTaxBase
{
	public class TaxPropertyUtil
	{
		private static Dictionary<string, string> properties;

		private static string configDirectory;

		private static string propertyFileName;

		private static string propertyRootNodeName;

		private static int intCodeType;

		private static string configVer;

		public static string GetValue(string key, string defaultValue)
		{
			string text;
			// A null key throws from the dictionary, both here and in the overload below.
			if (TaxPropertyUtil.properties.TryGetValue(key, out text))
			{
				return text;
			}
			return defaultValue;
		}

		public static string GetValue(string key)
		{
			if (TaxPropertyUtil.properties.ContainsKey(key))
			{
				return TaxPropertyUtil.properties[key];
			}
			return null;
		}

		public static void SetValue(string key, string Value)
		{
			TaxPropertyUtil.properties[key] = Value;
		}

		public static void SetValue(string key, string Value, bool persis)
		{
			TaxPropertyUtil.properties[key] = Value;
			if (persis)
			{
				TaxPropertyUtil.Save();
			}
		}

		public static void Save()
		{
			// Both fields stay null until Initialize runs, so saving before that is silently
			// skipped.
			if (TaxPropertyUtil.configDirectory == null || TaxPropertyUtil.propertyFileName == null)
			{
				return;
			}
			string fileName = Path.Combine(TaxPropertyUtil.configDirectory, TaxPropertyUtil.propertyFileName);
			XmlTextWriter writer = new XmlTextWriter(fileName, Encoding.UTF8);
			try
			{
				writer.Formatting = Formatting.Indented;
				writer.WriteStartDocument();
				writer.WriteStartElement(TaxPropertyUtil.propertyRootNodeName);
				foreach (KeyValuePair<string, string> current in TaxPropertyUtil.properties)
				{
					// Writes one element per entry with the value as its text, which is the layout
					// ReadProperties parses back.
					writer.WriteElementString(current.Key, current.Value);
				}
				writer.WriteEndElement();
				writer.WriteEndDocument();
			}
			finally
			{
				writer.Close();
			}
		}

		internal static void Initialize(string configFileDirectory, string propertiesName)
		{
			TaxPropertyUtil.configDirectory = configFileDirectory;
			TaxPropertyUtil.propertyFileName = propertiesName;
			TaxPropertyUtil.propertyRootNodeName = "Properties";
			// Load replaces the dictionary before the file is read, so values set earlier are
			// dropped and a missing file leaves the dictionary empty.
			TaxPropertyUtil.Load();
			TaxPropertyUtil.LoadPropertiesFromFile(Path.Combine(configFileDirectory, propertiesName));
		}

		internal static Dictionary<string, string> ReadAttribute(XmlTextReader reader)
		{
			Dictionary<string, string> dictionary = null;
			dictionary = new Dictionary<string, string>();
			for (int num = 0; num < reader.AttributeCount; num++)
			{
				reader.MoveToAttribute(num);
				dictionary.Add(reader.Name, reader.Value);
			}
			reader.MoveToElement();
			return dictionary;
		}

		private static void Load()
		{
			TaxPropertyUtil.properties = new Dictionary<string, string>();
		}

		private static bool LoadPropertiesFromFile(string fileName)
		{
			bool flag = false;
			if (!File.Exists(fileName))
			{
				return false;
			}
			XmlTextReader xmlTextReader = null;
			try
			{
				xmlTextReader = new XmlTextReader(fileName);
				// A null resolver keeps the reader from fetching any external DTD or entity that
				// the file references.
				xmlTextReader.XmlResolver = null;
				xmlTextReader.WhitespaceHandling = WhitespaceHandling.None;
				while (xmlTextReader.Read())
				{
					// Everything before the first Properties element is skipped. A file without
					// one reads nothing and returns false.
					if (xmlTextReader.NodeType == XmlNodeType.Element && xmlTextReader.Name == TaxPropertyUtil.propertyRootNodeName)
					{
						flag = true;
						break;
					}
				}
				if (flag)
				{
					TaxPropertyUtil.ReadProperties(xmlTextReader, TaxPropertyUtil.propertyRootNodeName);
				}
			}
			catch (Exception ex)
			{
				// Any read error is logged and reported as false, but entries stored before the
				// error stay in the dictionary.
				BaseStaticObject.WriteLog(ex);
				flag = false;
			}
			finally
			{
				if (xmlTextReader != null)
				{
					xmlTextReader.Close();
				}
			}
			return flag;
		}

		private static void ReadProperties(XmlTextReader reader, string endElement)
		{
			while (reader.Read())
			{
				if (reader.NodeType == XmlNodeType.EndElement && reader.Name == endElement)
				{
					break;
				}
				if (reader.NodeType == XmlNodeType.Element)
				{
					string text = reader.Name;
					// ReadString takes the element's text. A repeated element name overwrites the
					// earlier value, so <A>1</A><A>2</A> leaves A = 2.
					TaxPropertyUtil.properties[text] = reader.ReadString();
				}
			}
		}

		private static byte[] getEncrptByteData(string data)
		{
			byte[] result = null;
			try
			{
				byte[] array = Encoding.UTF8.GetBytes(data);
				string data2 = "KEY_PLACEHOLDER";
				// Key and vector both come from CoderCommon.AseKey applied to fixed strings.
				// getDecrptData derives them the same way so that it can reverse this.
				byte[] key = CoderCommon.AseKey(data2);
				string data3 = "IV_PLACEHOLDER";
				byte[] vector = CoderCommon.AseKey(data3);
				result = AES_CRYPT.Encrypt(array, key, vector);
			}
			catch (Exception ex)
			{
				BaseStaticObject.WriteLog(ex);
			}
			return result;
		}

		private static string getDecrptData(byte[] data)
		{
			string result;
			try
			{
				string data2 = "KEY_PLACEHOLDER";
				byte[] key = CoderCommon.AseKey(data2);
				string data3 = "IV_PLACEHOLDER";
				byte[] vector = CoderCommon.AseKey(data3);
				// No flag is passed, so a wrong key or corrupt data throws, and the catch below
				// turns that into a logged null.
				byte[] array = AES_CRYPT.Decrypt(data, key, vector, null);
				result = Encoding.UTF8.GetString(array);
			}
			catch (Exception ex)
			{
				BaseStaticObject.WriteLog(ex);
				result = null;
			}
			return result;
		}

		private static string GetStringByIntCode(byte[] input, int intCode)
		{
			string result;
			// Maps a numeric code to a decoder: 14000 reads UTF-16 little-endian, 11000 reads
			// UTF-8, 12000 reads GB2312, and any other code, including 0, uses the system default
			// code page.
			if (intCode == 14000)
			{
				result = Encoding.Unicode.GetString(input);
			}
			else if (intCode == 11000)
			{
				result = Encoding.UTF8.GetString(input);
			}
			else if (intCode == 12000)
			{
				result = Encoding.GetEncoding("GB2312").GetString(input);
			}
			else
			{
				result = Encoding.Default.GetString(input);
			}
			return result;
		}

		static TaxPropertyUtil()
		{
			TaxPropertyUtil.properties = new Dictionary<string, string>();
			TaxPropertyUtil.configDirectory = null;
			TaxPropertyUtil.intCodeType = 0;
			TaxPropertyUtil.configVer = "FPKJ_CONFIGVER";
		}

		public TaxPropertyUtil()
		{
		}
	}
}
