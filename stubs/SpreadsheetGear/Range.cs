// Stand-in for the SpreadsheetGear library (IRange): the members SPGKBSHdlr calls, handing
// the work to NPOI's HSSF (defined names, cell values, formulas evaluated).
using System;
using NPOI.SS;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace SpreadsheetGear
{
	public interface IRange
	{
		/// <summary>
		/// A defined name ("Name", "Book.xls!Name" or "Sheet!Name"); null for an unknown name.
		/// </summary>
		IRange this[string name] { get; }
		/// <summary>
		/// The cell at this offset from the top left.
		/// </summary>
		IRange this[int row, int column] { get; }
		IRange this[int row1, int column1, int row2, int column2] { get; }
		IRange Cells { get; }
		IRange Rows { get; }
		IRange Columns { get; }
		/// <summary>
		/// Cells, or rows for Rows, or columns for Columns.
		/// </summary>
		int Count { get; }
		/// <summary>
		/// bool, double, string or null for one cell, object[,] for several; a fresh object on each
		/// read. Formulas give their evaluated result.
		/// </summary>
		object Value { get; set; }
		bool HasFormula { get; }
		string Formula { get; set; }
		void Insert(InsertShiftDirection shift);
		void Delete(DeleteShiftDirection shift);
	}

	internal class Range : IRange
	{
		private enum CountOf { Cells, Rows, Columns }

		private Workbook wb;
		private ISheet sheet;
		private int r1, c1, r2, c2;
		private CountOf countOf = CountOf.Cells;

		internal Range(Workbook wb, ISheet sheet, int r1, int c1, int r2, int c2)
		{
			this.wb = wb;
			this.sheet = sheet;
			this.r1 = r1;
			this.c1 = c1;
			this.r2 = r2;
			this.c2 = c2;
		}

		/// <summary>
		/// Only defined names are looked up here, so an address such as "A1" or "A1:B2" gives null.
		/// SpreadsheetGear's string indexer also accepts cell addresses.
		/// </summary>
		public IRange this[string name]
		{
			get
			{
				ISheet scope = sheet;
				int bang = name.LastIndexOf('!');
				if (bang >= 0)
				{
					string prefix = name.Substring(0, bang).Trim('\'', '[', ']');
					name = name.Substring(bang + 1);
					if (string.Compare(prefix, wb.Name, true) != 0)
						scope = wb.book.GetSheet(prefix);
					if (scope == null)
						return null;
				}
				int scopeIndex = wb.book.GetSheetIndex(scope);
				IName found = null;
				for (int i = 0; i < wb.book.NumberOfNames; i++)
				{
					IName n = wb.book.GetNameAt(i);
					if (string.Compare(n.NameName, name, true) != 0)
						continue;
					if (n.SheetIndex == scopeIndex)
					{
						found = n;
						break;
					}
					if (n.SheetIndex == -1)
						found = n;
				}
				if (found == null)
					return null;
				try
				{
					AreaReference area = new AreaReference(found.RefersToFormula, SpreadsheetVersion.EXCEL97);
					ISheet target = area.FirstCell.SheetName == null ? scope : wb.book.GetSheet(area.FirstCell.SheetName);
					if (target == null)
						return null;
					return new Range(wb, target, area.FirstCell.Row, area.FirstCell.Col, area.LastCell.Row, area.LastCell.Col);
				}
				catch
				{
					return null;
				}
			}
		}

		public IRange this[int row, int column]
		{
			get { return new Range(wb, sheet, r1 + row, c1 + column, r1 + row, c1 + column); }
		}

		public IRange this[int row1, int column1, int row2, int column2]
		{
			get { return new Range(wb, sheet, r1 + row1, c1 + column1, r1 + row2, c1 + column2); }
		}

		public IRange Cells
		{
			get { return this; }
		}

		public IRange Rows
		{
			get
			{
				Range rows = new Range(wb, sheet, r1, c1, r2, c2);
				rows.countOf = CountOf.Rows;
				return rows;
			}
		}

		public IRange Columns
		{
			get
			{
				Range cols = new Range(wb, sheet, r1, c1, r2, c2);
				cols.countOf = CountOf.Columns;
				return cols;
			}
		}

		public int Count
		{
			get
			{
				if (countOf == CountOf.Rows)
					return r2 - r1 + 1;
				if (countOf == CountOf.Columns)
					return c2 - c1 + 1;
				return (r2 - r1 + 1) * (c2 - c1 + 1);
			}
		}

		public object Value
		{
			get
			{
				if (r1 == r2 && c1 == c2)
					return ReadCell(r1, c1);
				object[,] values = new object[r2 - r1 + 1, c2 - c1 + 1];
				for (int r = r1; r <= r2; r++)
					for (int c = c1; c <= c2; c++)
						values[r - r1, c - c1] = ReadCell(r, c);
				return values;
			}
			set
			{
				object[,] values = value as object[,];
				for (int r = r1; r <= r2; r++)
				{
					for (int c = c1; c <= c2; c++)
					{
						if (values == null)
							WriteCell(r, c, value);
						else if (r - r1 < values.GetLength(0) && c - c1 < values.GetLength(1))
							WriteCell(r, c, values[r - r1 + values.GetLowerBound(0), c - c1 + values.GetLowerBound(1)]);
					}
				}
				wb.evaluator.ClearAllCachedResultValues();
			}
		}

		public bool HasFormula
		{
			get
			{
				for (int r = r1; r <= r2; r++)
				{
					for (int c = c1; c <= c2; c++)
					{
						ICell cell = GetCell(r, c, false);
						if (cell == null || cell.CellType != CellType.Formula)
							return false;
					}
				}
				return true;
			}
		}

		/// <summary>
		/// The top left cell's formula ("=..."), or its value as text. Set writes the formula into
		/// each cell of the range.
		/// </summary>
		public string Formula
		{
			get
			{
				ICell cell = GetCell(r1, c1, false);
				if (cell != null && cell.CellType == CellType.Formula)
					return "=" + cell.CellFormula;
				object val = ReadCell(r1, c1);
				return val == null ? string.Empty : val.ToString();
			}
			set
			{
				for (int r = r1; r <= r2; r++)
				{
					for (int c = c1; c <= c2; c++)
					{
						if (value != null && value.StartsWith("="))
							GetCell(r, c, true).SetCellFormula(value.Substring(1));
						else
							WriteCell(r, c, value);
					}
				}
				wb.evaluator.ClearAllCachedResultValues();
			}
		}

		/// <summary>
		/// Cells of the range's columns from its first row on move down by its height, and defined
		/// names over those columns grow or move with them.
		/// </summary>
		public void Insert(InsertShiftDirection shift)
		{
			// The shift argument is ignored and cells move down only within the range's own
			// columns.
			int n = r2 - r1 + 1;
			for (int r = sheet.LastRowNum; r >= r1; r--)
				for (int c = c1; c <= c2; c++)
					MoveCell(r, c, r + n, c);
			MoveNames(n);
			wb.evaluator.ClearAllCachedResultValues();
		}

		/// <summary>
		/// The range's cells go, the cells below them in the same columns move up, and defined names
		/// over those columns shrink or move with them.
		/// </summary>
		public void Delete(DeleteShiftDirection shift)
		{
			int n = r2 - r1 + 1;
			int last = sheet.LastRowNum;
			for (int r = r1; r <= last; r++)
				for (int c = c1; c <= c2; c++)
					MoveCell(r + n, c, r, c);
			MoveNames(-n);
			wb.evaluator.ClearAllCachedResultValues();
		}

		private void MoveNames(int n)
		{
			int sheetIndex = wb.book.GetSheetIndex(sheet);
			for (int i = 0; i < wb.book.NumberOfNames; i++)
			{
				IName name = wb.book.GetNameAt(i);
				AreaReference area;
				try
				{
					area = new AreaReference(name.RefersToFormula, SpreadsheetVersion.EXCEL97);
				}
				catch
				{
					continue;
				}
				CellReference first = area.FirstCell, last = area.LastCell;
				if (first.SheetName == null || wb.book.GetSheetIndex(first.SheetName) != sheetIndex
					|| last.Col < c1 || first.Col > c2 || last.Row < r1)
					continue;
				int top = first.Row, bottom = last.Row;
				if (n > 0)
				{
					if (top >= r1)
						top += n;
					bottom += n;
				}
				else
				{
					int gone = -n;
					if (top > r2)
						top -= gone;
					else if (top >= r1)
						top = r1;
					bottom = bottom > r2 ? bottom - gone : r1 - 1;
					if (bottom < top)
						continue;
				}
				name.RefersToFormula = new AreaReference(new CellReference(first.SheetName, top, first.Col, true, true),
					new CellReference(first.SheetName, bottom, last.Col, true, true)).FormatAsString();
			}
		}

		private ICell GetCell(int r, int c, bool create)
		{
			IRow row = sheet.GetRow(r);
			if (row == null)
			{
				if (!create)
					return null;
				row = sheet.CreateRow(r);
			}
			ICell cell = row.GetCell(c);
			if (cell == null && create)
				cell = row.CreateCell(c);
			return cell;
		}

		private object ReadCell(int r, int c)
		{
			ICell cell = GetCell(r, c, false);
			if (cell == null)
				return null;
			switch (cell.CellType)
			{
				case CellType.Numeric:
					return cell.NumericCellValue;
				case CellType.String:
					return string.Copy(cell.StringCellValue);
				case CellType.Boolean:
					return cell.BooleanCellValue;
				case CellType.Error:
					// Error cells read as the error's text here, where SpreadsheetGear gives a
					// ValueError value.
					return FormulaError.ForInt(cell.ErrorCellValue).String;
				case CellType.Formula:
					CellValue cv;
					try
					{
						cv = wb.evaluator.Evaluate(cell);
					}
					catch
					{
						return null;
					}
					switch (cv.CellType)
					{
						case CellType.Numeric:
							return cv.NumberValue;
						case CellType.String:
							return string.Copy(cv.StringValue);
						case CellType.Boolean:
							return cv.BooleanValue;
						case CellType.Error:
							return FormulaError.ForInt(cv.ErrorValue).String;
					}
					return null;
			}
			return null;
		}

		// null and "" leave the cell empty; numbers are stored as double.
		private void WriteCell(int r, int c, object value)
		{
			if (value == null || (value is string && (string)value == string.Empty))
			{
				ICell old = GetCell(r, c, false);
				if (old != null)
					old.Row.RemoveCell(old);
				return;
			}
			ICell cell = GetCell(r, c, true);
			if (cell.CellType == CellType.Formula)
				cell.SetCellType(CellType.Blank);
			if (value is bool)
				cell.SetCellValue((bool)value);
			else if (value is double || value is int || value is long || value is short || value is float || value is decimal)
				cell.SetCellValue(Convert.ToDouble(value));
			else
				cell.SetCellValue(value.ToString());
		}

		private void MoveCell(int fr, int fc, int tr, int tc)
		{
			ICell from = GetCell(fr, fc, false);
			ICell to = GetCell(tr, tc, false);
			if (to != null)
				to.Row.RemoveCell(to);
			if (from == null)
				return;
			to = GetCell(tr, tc, true);
			to.CellStyle = from.CellStyle;
			switch (from.CellType)
			{
				case CellType.Formula:
					// Formula text is copied unchanged, so references to cells moved by Insert or
					// Delete are not adjusted, unlike SpreadsheetGear, which adjusts them.
					to.SetCellFormula(from.CellFormula);
					break;
				case CellType.Numeric:
					to.SetCellValue(from.NumericCellValue);
					break;
				case CellType.String:
					to.SetCellValue(from.StringCellValue);
					break;
				case CellType.Boolean:
					to.SetCellValue(from.BooleanCellValue);
					break;
				case CellType.Error:
					to.SetCellErrorValue(from.ErrorCellValue);
					break;
			}
			from.Row.RemoveCell(from);
		}
	}
}
