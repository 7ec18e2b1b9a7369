// Stand-in for the SpreadsheetGear library (Factory, IWorkbook, IWorksheet, IWorkbookSet): the
// members SPGKBSHdlr calls, handing the work to NPOI's HSSF (.xls workbooks).
using System;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace SpreadsheetGear
{
	public enum FileFormat { Excel8 }

	public enum InsertShiftDirection { Down }

	public enum DeleteShiftDirection { Up }

	public static class Factory
	{
		/// <summary>
		/// Reads the whole workbook into memory; the file is not kept open.
		/// </summary>
		public static IWorkbook GetWorkbook(string filename)
		{
			string path = Workbook.LocalPath(filename);
			using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				return new Workbook(new HSSFWorkbook(fs), path);
			}
		}
	}

	public interface IWorkbook
	{
		IWorksheets Worksheets { get; }
		string Name { get; }
		bool ReadOnlyRecommended { get; }
		IWorkbookSet WorkbookSet { get; }
		void Save();
		void SaveAs(string filename, FileFormat fileFormat);
		void Close();
	}

	public interface IWorksheets
	{
		/// <summary>
		/// Null when the workbook has no sheet of that name.
		/// </summary>
		IWorksheet this[string name] { get; }
	}

	public interface IWorksheet
	{
		IRange Cells { get; }
	}

	public interface IWorkbookSet
	{
		void Calculate();
	}

	internal class Workbook : IWorkbook, IWorksheets, IWorkbookSet
	{
		internal HSSFWorkbook book;
		internal HSSFFormulaEvaluator evaluator;
		private string path;

		internal Workbook(HSSFWorkbook book, string path)
		{
			this.book = book;
			this.path = path;
			evaluator = new HSSFFormulaEvaluator(book);
		}

		// Paths reach here with '\' separators; on a '/' system they are turned round.
		internal static string LocalPath(string filename)
		{
			if (Path.DirectorySeparatorChar != '\\')
				filename = filename.Replace('\\', Path.DirectorySeparatorChar);
			return filename;
		}

		public IWorksheets Worksheets
		{
			get { return this; }
		}

		public IWorksheet this[string name]
		{
			get
			{
				ISheet sheet = book.GetSheet(name);
				return sheet == null ? null : new Worksheet(this, sheet);
			}
		}

		public string Name
		{
			get { return Path.GetFileName(path); }
		}

		public bool ReadOnlyRecommended
		{
			get { return book.IsWriteProtected; }
		}

		public IWorkbookSet WorkbookSet
		{
			get { return this; }
		}

		// Cached formula results are dropped, so the next read evaluates again.
		public void Calculate()
		{
			evaluator.ClearAllCachedResultValues();
		}

		public void Save()
		{
			using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.Read))
			{
				book.Write(fs);
			}
		}

		// The workbook takes the new file as its own, as the name shows.
		public void SaveAs(string filename, FileFormat fileFormat)
		{
			path = LocalPath(filename);
			Save();
		}

		public void Close()
		{
		}
	}

	internal class Worksheet : IWorksheet
	{
		private Workbook wb;
		private ISheet sheet;

		internal Worksheet(Workbook wb, ISheet sheet)
		{
			this.wb = wb;
			this.sheet = sheet;
		}

		public IRange Cells
		{
			get { return new Range(wb, sheet, 0, 0, 65535, 255); }
		}
	}
}
