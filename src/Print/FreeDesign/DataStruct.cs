/*
 * Holds plain data for free-design printing: zDataRow carries one element's kind, table and field
 * numbers, text, bounds, font, color, line settings, points and ordering, and zImageInfo carries a
 * table and field number with Name_j and an image size. Neither class has logic; each property
 * reads or writes its backing field with no checks, so any rule on the values lives with their
 * callers.
 */
using System;
using System.Drawing;

namespace Fenroza.com.Zebra6.Print.FreeDesign
{
	/// <summary>
	/// Has nothing beyond an empty constructor.
	/// </summary>
	class DataStruct
	{
		public DataStruct()
		{
		}
	}

	public class zDataRow
	{
		/// <summary>
		/// Kind of element a zDataRow stands for; nothing in this file reads it.
		/// </summary>
		public enum zPrintDataType { Data, Label, Line , Image, ExtImageFile };

		private int FDataRowNo;
		private zPrintDataType FDataType;
		private int FTable_no;
		private int FField_no;
		/// <summary>
		/// Text fields start as empty strings, so their getters return "" until set; FDataFont
		/// starts null and the struct fields start at their zero values, e.g. Color.Empty.
		/// </summary>
		private String FFormat = "";
		private string FDataString = "";
		private RectangleF FDataRect;
		private Font FDataFont;
		private Color FDataColor;
		private int FLineWidth;
		private String FLineType = "";
		/// <summary>
		/// Two points kept apart from FDataRect; no code here relates them to the rectangle or to
		/// FLineWidth.
		/// </summary>
		private PointF FDataPoint1;
		private PointF FDataPoint2;
		private bool FSelected;
		private String FRireki = "";
		private string FDraw_area = "";
		private int FOrderBy;
		private Boolean FResizable;

		public zDataRow()
		{

		}

		public int DataRowNo
		{
			get
			{
				return FDataRowNo;
			}
			set
			{
				FDataRowNo = value;
			}
		}

		public zPrintDataType DataType
		{
			get
			{
				return FDataType;
			}
			set
			{
				FDataType = value;
			}
		}

		public int Table_no
		{
			get
			{ return FTable_no; }
			set
			{ FTable_no = value; }
		}

		public int Field_no
		{
			get
			{ return FField_no; }
			set
			{ FField_no = value; }
		}

		public string Format
		{
			get
			{
				return FFormat;
			}
			set
			{
				FFormat = value;
			}
		}

		public String DataString
		{
			get
			{
				return FDataString;
			}
			set
			{
				FDataString = value;
			}
		}

		public RectangleF DataRect
		{
			get
			{
				return FDataRect;
			}
			set
			{
				FDataRect = value;
			}
		}

		public Font DataFont
		{
			get
			{
				return FDataFont;
			}
			// Stores the Font reference as given, without copying or disposing it, so disposing it
			// stays with whoever created it.
			set
			{
				FDataFont = value;
			}
		}

		public Color DataColor
		{
			get
			{
				return FDataColor;
			}
			set
			{
				FDataColor = value;
			}
		}

		public int LineWidth
		{
			get
			{
				return FLineWidth;
			}
			set
			{
				FLineWidth = value;
			}
		}

		public String LineType
		{
			get
			{
				return FLineType;
			}
			set
			{
				FLineType = value;
			}
		}

		public PointF DataPoint1
		{
			get
			{
				return FDataPoint1;
			}
			set
			{
				FDataPoint1 = value;
			}
		}

		public PointF DataPoint2
		{
			get
			{
				return FDataPoint2;
			}
			set
			{
				FDataPoint2 = value;
			}
		}

		public Boolean Selected
		{
			get
			{
				return FSelected;
			}
			set
			{
				FSelected = value;
			}
		}

		public String Rireki
		{
			get
			{
				return FRireki;
			}
			set
			{
				FRireki = value;
			}
		}

		public string Draw_area
		{
			get { return FDraw_area; }
			set { FDraw_area = value; }
		}

		public int OrderBy
		{
			get
			{ return FOrderBy; }
			set
			{ FOrderBy = value; }
		}


		public Boolean Resizable
		{
			get
			{ return FResizable; }
			set
			{ FResizable = value; }
		}

	}

	/// <summary>
	/// Holds a table and field number with Name_j and an ImageSize, with no checks on any value.
	/// </summary>
	public class zImageInfo
	{
		private int FTable_no;
		private int FField_no;
		private string FName_j = "";
		private Size FImageSize;


		public zImageInfo()
		{
		}

		public int Table_no
		{
			get
			{ return FTable_no; }
			set
			{ FTable_no = value; }
		}

		public int Field_no
		{
			get
			{ return FField_no; }
			set
			{ FField_no = value; }
		}

		public String Name_j
		{
			get
			{ return FName_j; }
			set
			{ FName_j = value; }
		}

		public Size ImageSize
		{
			get
			{ return FImageSize; }
			set
			{ FImageSize = value; }
		}
	}
}
