/*
 * Supplies the busy cursor: the first GetCursor call loads Progress.ani from BasePath. It falls
 * back to the standard wait cursor if the file is missing or the native load returns a null
 * handle. The result is cached statically, so BasePath must be set first and later calls never
 * retry.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DAvE3GUI
{
	public class ProgressCursorAni
	{
		public static string BasePath = null;

		public ProgressCursorAni()
		{
		}

		[DllImport("user32.dll", EntryPoint="LoadCursorFromFileW", CharSet=CharSet.Unicode)]
		private static extern IntPtr LoadCursorFromFile(string str);

		private static Cursor waitCursor = Cursors.WaitCursor;

		private static bool cursorNotLoaded = true;

		private static Cursor CreateCursor(string filePath)
		{
			IntPtr h_cursor;
			Cursor tempCursor = Cursors.WaitCursor;
			
			try
			{
				h_cursor = LoadCursorFromFile(filePath);
				if(!IntPtr.Zero.Equals(h_cursor))
				{
					tempCursor = new Cursor(h_cursor);
				}
			}
			catch
			{
			}
			
			return tempCursor;
		}


		public static Cursor GetCursor()
		{
			if (cursorNotLoaded)
			{
				// A null BasePath joins as empty, giving a path relative to the current directory;
				// otherwise BasePath needs a trailing separator, as C:\App\ gives
				// C:\App\.\Progress.ani.
				string curAniFilePath = BasePath + ".\\Progress.ani";
				if(File.Exists(curAniFilePath))
				{
					waitCursor = CreateCursor(curAniFilePath);
				}
				cursorNotLoaded = false;
			}
			
			return waitCursor;
		}
	}

}
