using System;


namespace DAvE3FxCore
{	

	public class PrintCmd : ScriptDefCmd
	{
		string text;
		string modify;
		string indent;

		// arraylist which holds the variable names from the current line which needs to be processed.
		System.Collections.ArrayList varNames = null;
		/// <summary>
		/// Variable names are extracted once here, not on every proc call.
		/// </summary>
		public PrintCmd(string paramText, string paramModify, string paramIndent)
		{
			text = paramText;
			modify = paramModify;
			indent = paramIndent;
			varNames = GetVarNames(text);
		}

		/// <summary>
		/// Each %name% is replaced with its value from the active project's map. A name absent from
		/// the map gets a null value, which removes the placeholder. A non-string value throws
		/// InvalidCastException.
		/// </summary>
		public override void proc(System.IO.StreamWriter paraStreamFile)
		{
			System.Collections.Hashtable varValueHash = 
				WorkspaceMgr.Instance.GetActvPrjVarMap();

			string textToBeWritten = text;

			foreach(string varName in varNames)
			{
				// Check if varNames contains the variable and its string exists on the line	
				if(text.IndexOf(varName)>-1)
				{													
					textToBeWritten = textToBeWritten.Replace("%" + varName +"%",(string)varValueHash[varName]);
				}
			}
			paraStreamFile.WriteLine(textToBeWritten);
		}

		// returns all the variable names enclosed within % % in the specified line.
		private System.Collections.ArrayList GetVarNames(string line)
		{
			System.Collections.ArrayList varNamesArrayList = new System.Collections.ArrayList();
			string varName;
			int tempIndex, index;
			string tempLine = line;
			int totalIndex;
			for(int i = 0 ; i < line.Length ; i++)
			{
				totalIndex = i;
				tempIndex = tempLine.IndexOf("%");
				if(tempIndex > -1)
				{
					totalIndex += tempIndex;
					tempLine = tempLine.Remove(0, tempIndex + 1);
					index = tempLine.IndexOf("%");
					if(index > -1)
					{
						totalIndex += index;
						varName = tempLine.Remove(index, tempLine.Length - index);
						varNamesArrayList.Add(varName);
						totalIndex += 1;
						tempLine = tempLine.Remove(0, varName.Length+1);
						i = totalIndex;
					}						
					else
					{
						i = totalIndex;
					}
				}
			}
			return varNamesArrayList;
		}
	
	}
}
