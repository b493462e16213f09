/*
 * Holds the settings of a print preview as a serializable bag of values with no behaviour of its
 * own: heading text, font, colour and alignment, footer, preview font and back colour, display
 * flags, and page and printer settings. Each property reads and writes one private field directly,
 * with no validation or change notification, so the code that fills it decides what the values
 * mean. Fonts, strings and the page and printer settings are kept in object-typed fields and cast
 * back to their type on read.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing;
using System.Drawing.Printing;

namespace App.Forms.PrintPreview
{
	[Serializable]
	internal class PrintPreviewPanel
	{
		private HorizontalAlignment headingAlignment;

		/// <summary>
		/// Only the PreviewFont setter writes this field, so it holds a Font or null, and the
		/// getter's cast returns null while it is unset.
		/// </summary>
		private object previewFont;

		/// <summary>
		/// Starts as default(Color), which is Color.Empty, until it is assigned.
		/// </summary>
		private Color previewBackColor;

		private object heading;

		private object headingFont;

		private Color headingColor;

		private object footer;

		private bool showBorder;

		/// <summary>
		/// Like the other flags, this is false until set, and nothing in the class ties the flags
		/// to one another.
		/// </summary>
		private bool showPageNumbers;

		private bool showGrid;

		private bool zoomToFit;

		private bool wrapText;

		private HorizontalAlignment rowAlignment;

		private object pageSetup;

		private object printer;

		public HorizontalAlignment HeadingAlignment
		{
			get
			{
				return headingAlignment;
			}
			set
			{
				headingAlignment = value;
			}
		}

		public HorizontalAlignment RowAlignment
		{
			get
			{
				return rowAlignment;
			}
			set
			{
				rowAlignment = value;
			}
		}

		public Font PreviewFont
		{
			get
			{
				return (Font)previewFont;
			}
			set
			{
				previewFont = value;
			}
		}

		public Color PreviewBackColor
		{
			get
			{
				return previewBackColor;
			}
			set
			{
				previewBackColor = value;
			}
		}

		public string Heading
		{
			get
			{
				return (string)heading;
			}
			set
			{
				heading = value;
			}
		}

		public Font HeadingFont
		{
			get
			{
				return (Font)headingFont;
			}
			set
			{
				headingFont = value;
			}
		}

		public Color HeadingColor
		{
			get
			{
				return headingColor;
			}
			set
			{
				headingColor = value;
			}
		}

		public string Footer
		{
			get
			{
				return (string)footer;
			}
			set
			{
				footer = value;
			}
		}

		public bool ShowBorder
		{
			get
			{
				return showBorder;
			}
			set
			{
				showBorder = value;
			}
		}

		public bool ShowGrid
		{
			get
			{
				return showGrid;
			}
			set
			{
				showGrid = value;
			}
		}

		public bool ShowPageNumbers
		{
			get
			{
				return showPageNumbers;
			}
			set
			{
				showPageNumbers = value;
			}
		}

		public bool ZoomToFit
		{
			get
			{
				return zoomToFit;
			}
			set
			{
				zoomToFit = value;
			}
		}

		public bool WrapText
		{
			get
			{
				return wrapText;
			}
			set
			{
				wrapText = value;
			}
		}

		public PageSettings PageSetup
		{
			get
			{
				return (PageSettings)pageSetup;
			}
			set
			{
				pageSetup = value;
			}
		}

		public PrinterSettings Printer
		{
			get
			{
				return (PrinterSettings)printer;
			}
			set
			{
				printer = value;
			}
		}
	}
}
