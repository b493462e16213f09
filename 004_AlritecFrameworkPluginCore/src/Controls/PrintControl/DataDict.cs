/*
 * Turns XML data into a list of records for filling a canvas. Each child of the root is one
 * record, and each element inside it becomes a pair keyed by its ID attribute. Labels give their
 * text, check boxes a parsed bool, images their PATH attribute, and tables a DataTable read by the
 * same rules. Records can also be passed in directly as dictionaries.
 */
using System.Collections.Generic;
using System.Data;
using System.Xml;

namespace Alritec.Framework.Plugin.Core.Controls.PrintControl
{
	public class DataDict
	{
		private XmlDocument xmlDoc;

		private List<Dictionary<string, object>> list;

		public string CanvasName;

		public int Count
		{
			get
			{
				return this.list.Count;
			}
		}

		public DataDict(string xmlPath)
		{
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.Load(xmlPath);
			this.xmlDoc = xmlDocument;
			this.list = this.ReadData();
			// Unlike the XmlDocument constructor, this one requires the CanvasName attribute and
			// fails with a null reference when it is absent.
			this.CanvasName = xmlDocument.DocumentElement.Attributes["CanvasName"].Value;
		}

		public DataDict(XmlDocument xmlDocument)
		{
			this.xmlDoc = xmlDocument;
			this.list = this.ReadData();
			if (xmlDocument.DocumentElement.Attributes["CanvasName"] != null)
			{
				this.CanvasName = xmlDocument.DocumentElement.Attributes["CanvasName"].Value;
			}
		}

		public DataDict(Dictionary<string, object> dict)
		{
			this.list = new List<Dictionary<string, object>>
			{
				dict
			};
		}

		public DataDict(List<Dictionary<string, object>> ListDict)
		{
			// The list is kept by reference, so DataList returns the caller's own list and later
			// changes to it show here.
			this.list = ListDict;
		}

		public List<Dictionary<string, object>> DataList()
		{
			return this.list;
		}

		public Dictionary<string, object> Data(int i)
		{
			return this.list[i];
		}

		private List<Dictionary<string, object>> ReadData()
		{
			List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
			foreach (XmlNode childNode in this.xmlDoc.DocumentElement.ChildNodes)
			{
				Dictionary<string, object> dictionary = new Dictionary<string, object>();
				// Every child of a record must be an element. An unknown element name yields a
				// null key, and Add throws on that or on a repeated ID.
				foreach (XmlNode childNode2 in childNode.ChildNodes)
				{
					XmlElement xmlElement = (XmlElement)childNode2;
					KeyValuePair<string, object> keyValuePair = this.Read(xmlElement);
					dictionary.Add(keyValuePair.Key, keyValuePair.Value);
				}
				list.Add(dictionary);
			}
			return list;
		}

		private KeyValuePair<string, object> Read(XmlElement xmlElement)
		{
			string name;
			if ((name = xmlElement.Name) != null)
			{
				if (name == "Label")
				{
					return this.LableRead(xmlElement);
				}
				if (name == "CheckBox")
				{
					return this.CheckRead(xmlElement);
				}
				if (name == "Image")
				{
					return this.ImageRead(xmlElement);
				}
				if (name == "Table")
				{
					return this.TableRead(xmlElement);
				}
			}
			return default(KeyValuePair<string, object>);
		}

		private KeyValuePair<string, object> LableRead(XmlElement xmlElement)
		{
			string value = xmlElement.Attributes["ID"].Value;
			return new KeyValuePair<string, object>(value, xmlElement.InnerText);
		}

		private KeyValuePair<string, object> CheckRead(XmlElement xmlElement)
		{
			return new KeyValuePair<string, object>(xmlElement.Attributes["ID"].Value, bool.Parse(xmlElement.InnerText));
		}

		private KeyValuePair<string, object> ImageRead(XmlElement xmlElement)
		{
			return new KeyValuePair<string, object>(xmlElement.Attributes["ID"].Value, xmlElement.Attributes["PATH"].Value);
		}

		private KeyValuePair<string, object> TableRead(XmlElement xmlElement)
		{
			// The first child lists columns by Header attribute, the second holds rows whose cell
			// elements go through Read, keeping only values; a row with Label "A" and CheckBox
			// "true" becomes ("A", true).
			XmlNode xmlNode = xmlElement.ChildNodes[0];
			List<string> headers = new List<string>();
			List<object[]> rows = new List<object[]>();
			foreach (XmlNode item in xmlNode.ChildNodes)
			{
				headers.Add(item.Attributes["Header"].Value);
			}
			foreach (XmlNode childNode in xmlElement.ChildNodes[1].ChildNodes)
			{
				List<object> cells = new List<object>();
				foreach (XmlNode childNode2 in childNode.ChildNodes)
				{
					KeyValuePair<string, object> keyValuePair = this.Read((XmlElement)childNode2);
					cells.Add(keyValuePair.Value);
				}
				rows.Add(cells.ToArray());
			}
			return new KeyValuePair<string, object>(xmlElement.Attributes["ID"].Value, DataDict.CreateTable(headers, rows));
		}

		private static DataTable CreateTable(List<string> headers, List<object[]> rows)
		{
			DataTable dataTable = new DataTable();
			foreach (string header in headers)
			{
				dataTable.Columns.Add(header, typeof(object));
			}
			// Columns are typed object so cells keep whatever Read produced; a repeated header or
			// a row longer than the column count throws.
			foreach (object[] row in rows)
			{
				dataTable.Rows.Add(row);
			}
			return dataTable;
		}
	}
}
