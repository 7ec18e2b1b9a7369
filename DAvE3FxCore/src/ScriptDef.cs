namespace DAvE3FxCore
{
	/// <summary>
	/// Summary description for SctiptDef.
	/// </summary>
	public class ScriptDef
	{
		/// <summary>
		/// Each list stays null when its template section is absent, and the matching Generate
		/// method then fails.
		/// </summary>
		public System.Collections.ArrayList arrayScriptDefCmd;
		public System.Collections.ArrayList arrayVarInfos;
		public System.Collections.ArrayList arrayWSScriptDefCmd;

		private System.Xml.XmlTextReader reader;

		public string kbsName = string.Empty;
		public string varNameInKBS = string.Empty;
		public string reqValue = string.Empty;
		
		/// <summary>
		/// Missing root attributes read as "". Any load or parse exception is reported and not
		/// rethrown, leaving the fields partly set.
		/// </summary>
		public ScriptDef(string prjTmplFile)
		{
			try
			{
				System.Xml.XmlTextReader textReader = new System.Xml.XmlTextReader(prjTmplFile);
				textReader.XmlResolver = null;
				System.Xml.XmlDocument doc = new System.Xml.XmlDocument();				
				doc.Load(textReader);				
				textReader.Close();

				// get the KBS name
				kbsName = doc.DocumentElement.GetAttribute("KBSName");
				// The variable name in the kbs
				varNameInKBS = doc.DocumentElement.GetAttribute("VarNameInKBS");
				// get the value for the variable required to generate project file.
				reqValue = doc.DocumentElement.GetAttribute("ReqValue");

				string tempString = null;
				System.IO.StringReader stringReader = null;

				//	Parse the Prj file template part
				System.Xml.XmlNode tmp_node = doc.SelectSingleNode("/UserTemplate/PrjFileTemplate");
				if (tmp_node != null)
				{
					// Each section is re-read from its own OuterXml, so ParseScript stops at that
					// fragment's end of input.
					tempString = tmp_node.OuterXml;
					arrayScriptDefCmd = new System.Collections.ArrayList();
					stringReader = new System.IO.StringReader(tempString);
					// The shared reader field is what lets the nested ParseScript calls continue
					// from the same position.
					reader = new System.Xml.XmlTextReader(stringReader);
					ParseScript(arrayScriptDefCmd);
					reader.Close();
					stringReader.Close();
				}

				// Parse the VarInfo part
				System.Xml.XmlNode tmp_node2 = doc.SelectSingleNode("/UserTemplate/VarInfos");
				if (tmp_node2 != null)
				{
					tempString = tmp_node2.OuterXml;
					arrayVarInfos = new System.Collections.ArrayList();
					stringReader = new System.IO.StringReader(tempString);
					reader = new System.Xml.XmlTextReader(stringReader);
					ParseScript(arrayVarInfos);
					reader.Close();
					stringReader.Close();
				}


				//	Parse the Workspace file template part
				System.Xml.XmlNode tmp_node3 = doc.SelectSingleNode("/UserTemplate/WSFileTemplate");
				if (tmp_node3 != null)
				{
					tempString = tmp_node3.OuterXml;
					arrayWSScriptDefCmd = new System.Collections.ArrayList();
					stringReader = new System.IO.StringReader(tempString);
					reader = new System.Xml.XmlTextReader(stringReader);
					ParseScript(arrayWSScriptDefCmd);
					reader.Close();
					stringReader.Close();
				}				
			}
			catch (System.Exception ex)
			{
				DAvE3FxCore.WorkspaceMgr.Instance.ErrHandler.ShowError("Generate Project File",
					"Generate Project File",
					"Error in reading project template file: " + ex.Message, Severity.Fatal);
			}
		}

		/// <summary>
		/// Attributes are read by position, not by name, so templates must keep this order. Print:
		/// text, modify, indent. Loop: on, filter, filterValue, modify, contWithPrevLoop. Section: name, include.
		/// VarInfo: name, isSpl, val, isFromKBS, KBSName, VarNameInKBS. A missing attribute repeats
		/// the previous value. Print and VarInfo must be self-closing, because an end tag would be
		/// parsed as another command. Loop and Section need explicit end tags, because their end
		/// tag ends the nested call.
		/// </summary>
		public void ParseScript(System.Collections.ArrayList paramArrayScriptDefCmd)
		{
			bool flag = false;

			while(!flag)
			{
				try
				{
				reader.Read();
				reader.MoveToContent();
				switch(reader.Name)
				{
					case "Print":
					{
						reader.MoveToNextAttribute();
						string tempText = reader.Value;
						reader.MoveToNextAttribute();
						string tempModify = reader.Value;
						reader.MoveToNextAttribute();
						string tempIndent = reader.Value;
						ScriptDefCmd tempObject = new DAvE3FxCore.PrintCmd(tempText, tempModify, tempIndent);
						paramArrayScriptDefCmd.Add(tempObject);
						continue;
					}

					case "Loop":
					{
						if(reader.NodeType == System.Xml.XmlNodeType.Element)
						{
							reader.MoveToNextAttribute();
							string tempOn = reader.Value;
							reader.MoveToNextAttribute();
							string tempFilter = reader.Value;
							reader.MoveToNextAttribute();
							string tempFilterValue = reader.Value;
							reader.MoveToNextAttribute();
							string tempModify = reader.Value;
							reader.MoveToNextAttribute();
							string tempContWithPrevLoop = reader.Value;
							LoopCmd tempLoopObject = new DAvE3FxCore.LoopCmd(tempOn, tempFilter, tempFilterValue, bool.Parse(tempModify), bool.Parse(tempContWithPrevLoop));
							ParseScript(tempLoopObject.arrayScriptDefCmd);
							paramArrayScriptDefCmd.Add(tempLoopObject);
						}
						else
						{
							// The closing </Loop> returns to the call that created the loop.
							return;
						}
						continue;
					}

					case "Section":
					{
						if(reader.NodeType == System.Xml.XmlNodeType.Element)
						{
							reader.MoveToNextAttribute();
							string tempSectionName = reader.Value;
							reader.MoveToNextAttribute();
							string tempInclude = reader.Value;
							SectionCmd tempSectionObject = new DAvE3FxCore.SectionCmd(tempSectionName, tempInclude);
							ParseScript(tempSectionObject.arrayScriptDefCmd);
							paramArrayScriptDefCmd.Add(tempSectionObject);
						}
						else
						{
							return;
						}
						break;
					}
					
					case "VarInfo":
					{
						reader.MoveToNextAttribute();
						string tempName = reader.Value;
						reader.MoveToNextAttribute();
						string tempIsSplVariable = reader.Value;
						reader.MoveToNextAttribute();
						string tempVal = reader.Value;
						reader.MoveToNextAttribute();
						string tempIsFromKBS = reader.Value;
						reader.MoveToNextAttribute();
						string tempKBSName = reader.Value;
						reader.MoveToNextAttribute();
						string tempVarNameInKBS = reader.Value;
						VarInfo tempVarInfo = new VarInfo(tempName, bool.Parse(tempIsSplVariable), 
							tempVal, bool.Parse(tempIsFromKBS), tempKBSName, tempVarNameInKBS);
						paramArrayScriptDefCmd.Add(tempVarInfo);
						continue;
					}

					default:
					{
						// Only end of input stops this level. The wrapper element, whitespace and
						// unknown elements are skipped.
						if(reader.ReadState == System.Xml.ReadState.EndOfFile)
						{
							flag = true;
						}
						break;
					}
				}
				}
				catch
				{
					// A bad value, for example a non-boolean flag, stops only this nesting level.
					// Enclosing levels keep reading.
					DAvE3FxCore.WorkspaceMgr.Instance.ErrHandler.ShowError("Generate Project File",
						"Generate Project File",
						"Error in generating Project file.", Severity.Fatal);
					flag = true;
				}
			}
		}

		/// <summary>
		/// Truncates or creates the output file and runs the commands in template order.
		/// </summary>
		public void GeneratePrjFile(string outputFileName)
		{
			System.IO.StreamWriter sw = new System.IO.StreamWriter(outputFileName);
			foreach (ScriptDefCmd sctDefCommand in arrayScriptDefCmd)
			{
				sctDefCommand.proc(sw);
			}

			sw.Close();
		}

		/// <summary>
		/// Same as GeneratePrjFile, but uses the workspace commands.
		/// </summary>
		public void GenerateWSFile(string outputFileName)
		{
			System.IO.StreamWriter sw = new System.IO.StreamWriter(outputFileName);
			foreach (ScriptDefCmd sctDefCommand in arrayWSScriptDefCmd)
			{
				sctDefCommand.proc(sw);
			}
			sw.Close();
		}
	}
}
