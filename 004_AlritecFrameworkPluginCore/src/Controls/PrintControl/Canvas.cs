/*
 * Loads a printable page layout from an XML element named Canvas: page size, orientation, margins,
 * start offset and a tree of print controls rooted at one panel. ToXml writes the same attributes
 * back. Either constructor builds the root panel through ReadXmlDocument, and Control, Nodes and
 * the indexer all depend on it. Print draws the tree, filled from an optional value dictionary,
 * into a bitmap six times the page size, then scales it onto the caller's Graphics.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Alritec.Framework.Plugin.Core.Controls.PrintControl
{
	public class Canvas
	{
		public bool _Landscape;

		public Margins _Margin;

		/// <summary>
		/// Offset where the root control is drawn. Print scales it by 6 like the page size, and
		/// ToXml writes it with invariant culture so it parses back.
		/// </summary>
		public PointF startPoint;

		private Size _PageSize;

		public Size PageSize
		{
			get
			{
				return this._PageSize;
			}
			set
			{
				this._PageSize = value;
			}
		}

		public bool Landscape
		{
			get
			{
				return this._Landscape;
			}
			set
			{
				this._Landscape = value;
			}
		}

		private AlritecPrintPanel _canvas;

		private string name;

		/// <summary>
		/// Shared by every Canvas: maps a canvas name to the BMP bytes of its value-free render, so
		/// instances with the same name reuse one entry.
		/// </summary>
		private static Dictionary<string, byte[]> canvasCache;

		public string Name
		{
			get
			{
				return this.name;
			}
		}

		public List<AlritecPrintControl> Nodes
		{
			get
			{
				return this.Control.Nodes;
			}
		}

		public AlritecPrintControl Control
		{
			get
			{
				return this._canvas;
			}
		}

		public AlritecPrintControl this[string ID]
		{
			get
			{
				return this.GetControl(ID, this.Control);
			}
		}

		/// <summary>
		/// Depth-first search that tests a control before its children and returns the first match,
		/// so with duplicate names the one met earliest in child order wins; null when none
		/// matches.
		/// </summary>
		private AlritecPrintControl GetControl(string ID, AlritecPrintControl control)
		{
			if (control.Name == ID)
			{
				return control;
			}
			foreach (AlritecPrintControl node in control.Nodes)
			{
				AlritecPrintControl found = this.GetControl(ID, node);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		/// <summary>
		/// With a null document nothing is read: name, page settings and the root control all stay
		/// at their defaults.
		/// </summary>
		internal Canvas(XmlDocument Temp, string name)
		{
			if (Temp != null)
			{
				this.name = name;
				this.ReadXmlDocument(Temp);
			}
		}

		public Canvas(string TempPath)
		{
			if (!File.Exists(TempPath))
			{
				throw new FileNotFoundException(TempPath);
			}
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.Load(TempPath);
			this.name = Path.GetFileNameWithoutExtension(TempPath);
			this.ReadXmlDocument(xmlDocument);
		}

		private void ReadXmlDocument(XmlDocument Temp)
		{
			// The root must be named Canvas and carry every attribute read below; a missing one
			// fails with a null reference, a malformed value with a format error.
			XmlNode xmlNode = Temp["Canvas"];
			this.PageSize = new Size(Convert.ToInt32(xmlNode.Attributes["WidthMM"].Value), Convert.ToInt32(xmlNode.Attributes["HeightMM"].Value));
			this.Landscape = bool.Parse(xmlNode.Attributes["Landscape"].Value);
			this._Margin = new Margins(Convert.ToInt32(xmlNode.Attributes["MarginLeftMM"].Value), Convert.ToInt32(xmlNode.Attributes["MarginRightMM"].Value), Convert.ToInt32(xmlNode.Attributes["MarginTopMM"].Value), Convert.ToInt32(xmlNode.Attributes["MarginBottomMM"].Value));
			// Start coordinates may be fractional, so they are parsed with invariant culture to
			// match how ToXml writes them.
			this.startPoint = new PointF(Convert.ToSingle(xmlNode.Attributes["StartLocationXMM"].Value, CultureInfo.InvariantCulture), Convert.ToSingle(xmlNode.Attributes["StartLocationYMM"].Value, CultureInfo.InvariantCulture));
			this._canvas = (AlritecPrintPanel)AlritecPrintControl.CreateControl(Temp["Canvas"], this);
		}

		public void AddNode(AlritecPrintControl ChildControl)
		{
			this.Control.Nodes.Add(ChildControl);
		}

		public XmlDocument ToXml()
		{
			XmlDocument xmlDocument = new XmlDocument();
			XmlNode xmlNode = xmlDocument.CreateNode(XmlNodeType.XmlDeclaration, "", "");
			xmlDocument.AppendChild(xmlNode);
			XmlNode xmlNode2 = xmlDocument.CreateElement("Canvas");
			XmlAttribute xmlAttribute = xmlDocument.CreateAttribute("WidthMM");
			xmlAttribute.Value = this._PageSize.Width.ToString(CultureInfo.InvariantCulture);
			xmlNode2.Attributes.Append(xmlAttribute);
			xmlAttribute = xmlDocument.CreateAttribute("HeightMM");
			xmlAttribute.Value = this._PageSize.Height.ToString(CultureInfo.InvariantCulture);
			xmlNode2.Attributes.Append(xmlAttribute);
			xmlAttribute = xmlDocument.CreateAttribute("Landscape");
			xmlAttribute.Value = this._Landscape.ToString();
			xmlNode2.Attributes.Append(xmlAttribute);
			xmlAttribute = xmlDocument.CreateAttribute("MarginLeftMM");
			xmlAttribute.Value = this._Margin.Left.ToString();
			xmlNode2.Attributes.Append(xmlAttribute);
			xmlAttribute = xmlDocument.CreateAttribute("MarginRightMM");
			xmlAttribute.Value = this._Margin.Right.ToString();
			xmlNode2.Attributes.Append(xmlAttribute);
			xmlAttribute = xmlDocument.CreateAttribute("MarginTopMM");
			xmlAttribute.Value = this._Margin.Top.ToString();
			xmlNode2.Attributes.Append(xmlAttribute);
			xmlAttribute = xmlDocument.CreateAttribute("MarginBottomMM");
			xmlAttribute.Value = this._Margin.Bottom.ToString();
			xmlNode2.Attributes.Append(xmlAttribute);
			xmlAttribute = xmlDocument.CreateAttribute("CanvasType");
			xmlAttribute.Value = 2.ToString();
			xmlNode2.Attributes.Append(xmlAttribute);
			xmlAttribute = xmlDocument.CreateAttribute("StartLocationXMM");
			xmlAttribute.Value = this.startPoint.X.ToString(CultureInfo.InvariantCulture);
			xmlNode2.Attributes.Append(xmlAttribute);
			xmlAttribute = xmlDocument.CreateAttribute("StartLocationYMM");
			xmlAttribute.Value = this.startPoint.Y.ToString(CultureInfo.InvariantCulture);
			xmlNode2.Attributes.Append(xmlAttribute);
			// The root panel appends its own properties and child controls under the Canvas
			// element before that element is attached to the document.
			this.Control.ToXmlProperty(xmlDocument, xmlNode2);
			xmlDocument.AppendChild(xmlNode2);
			return xmlDocument;
		}

		/// <summary>
		/// Renders at 6 pixels per page unit, then scales down by 6 onto g. Output without data
		/// (a null dict) is cached by name, so later such calls for the same named canvas reuse it.
		/// </summary>
		public void Print(Graphics g, Dictionary<string, object> dict, bool isSix)
		{
			byte[] array = null;
			// Renders afresh when the canvas has no name, values are supplied, or nothing non-null
			// is cached under the name; otherwise the cached bytes go straight to scaling.
			if ((this.name == null) || (dict != null) || !Canvas.canvasCache.TryGetValue(this.name, out array) || (array == null))
			{
				int pageIndex = 0;
				int rowIndex = 0;
				using (MemoryStream stream = new MemoryStream())
				{
					// Example: a 210 by 297 page gives a 1260 by 1782 bitmap.
					Bitmap bitmap = new Bitmap((int)(this.PageSize.Width * 6f), (int)(this.PageSize.Height * 6f), PixelFormat.Format32bppArgb);
					using (Graphics graphics = Graphics.FromImage(bitmap))
					{
						IntPtr hdc = graphics.GetHdc();
						AlritecPrintControl.DrawImage(hdc, this.startPoint.X * 6f, this.startPoint.Y * 6f, this.Control, dict, ref pageIndex, ref rowIndex);
						graphics.ReleaseHdc(hdc);
					}
					bitmap.Save(stream, ImageFormat.Bmp);
					stream.Flush();
					array = stream.ToArray();
					// Only value-free renders of a named canvas are stored, since a render with
					// data depends on that dictionary.
					if (this.name != null && dict == null)
					{
						Canvas.canvasCache[this.name] = array;
					}
				}
			}
			using (MemoryStream stream2 = new MemoryStream(array))
			{
				Graphics graphics2 = g;
				using (Bitmap bitmap2 = (Bitmap)Image.FromStream(stream2))
				using (Bitmap image = new Bitmap(bitmap2.Width, bitmap2.Height))
				{
				using (Graphics graphics3 = Graphics.FromImage(image))
				{
					graphics3.DrawImage(bitmap2, 0, 0, bitmap2.Width, bitmap2.Height);
				}
				// Dividing by 6 with truncation brings the image back to page size: 1260 by 1782
				// becomes 210 by 297, drawn at the origin of g.
				graphics2.DrawImage(image, 0, 0, (int)(image.Width / 6f), (int)(image.Height / 6f));
				}
			}
		}

		static Canvas()
		{
			Canvas.canvasCache = new Dictionary<string, byte[]>();
		}
	}
}
