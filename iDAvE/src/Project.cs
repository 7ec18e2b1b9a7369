using System;
using System.IO;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Xml;

namespace iDAvE
{
	/// <summary>
	/// This structure represents a project level node.
	/// This is a composition of a KBS Project, NDIS Project and
	/// all the versions of project for different backends
	/// </summary>
	public class Project
	{
		/// <summary>
		/// Name of the project is the common identifier for the 
		/// KBS project, NDIS project and versions for KBS Project
		/// </summary>
		public string ProjectName = "";
		/// <summary>
		/// Project Type can have values LAN, WLAN, Edge, Vista etc
		/// This distinguisher allows multiple versions of NDIS.sys
		/// to be produced. If less than 2, this is not used anywhere.
		/// </summary>
		public string ProjectType = "";
		/// <summary>
		/// If the NDIS driver project is represented in a virtual
		/// directory, KBSAgent looks for it here.
		/// </summary>
		public string NDISVirtualPath = "";
		/// <summary>
		/// Name of the file containing the KBS Project
		/// including path
		/// </summary>
		public string KBSProjFile = "";
		/// <summary>
		/// This is the package name ( or product family identifier)
		/// corresponding to the KBS project. For example, this can be
		/// windows CE, desktop etc etc.
		/// </summary>
		public string KBSType = "";
		/// <summary>
		/// This is verion of KBS to use
		/// </summary>
		public string KBSVersion = "";
		/// <summary>
		/// ignore
		/// </summary>
		public bool configured;
		/// <summary>
		/// ignore
		/// </summary>
		public bool modified;
		/// <summary>
		/// This array is used only by logical project nodes level or higher
		/// </summary>
		public Project[] projects = null;
		/// <summary>
		/// This is a reference to an object implementing the IKBS interface
		/// providing access to the KBS
		/// </summary>
		public IKBS kbs = null;
		/// <summary>
		/// This is a reference to an object implementing the IKBSProject
		/// interface providing access to an open KBS project
		/// </summary>
		public IKBSProject prj = null;
		/// <summary>
		/// Absolute file path (including filename) to the NDIS project
		/// </summary>
		public string ProjectPath = "";
		/// <summary>
		/// Absolute directory path (excluing filename) to the NDIS project. Make sure this is correctly initialized when reading a .davprj file. It is serialized before this.
		/// </summary>
		public string ProjectDir = "";
		/// <summary>
		/// Absolute file path (including filename) to .c files
		/// </summary>
		public string NDISFilePath = "";
		/// <summary>
		/// Absolute file path (including filename) to the KBS project
		/// associated with this NDIS driver
		/// </summary>
		public string KBSProjPath = "";
		/// <summary>
		/// Array of dialogs names in this project. This includes KBS dialogs
		/// and user interface dialogs(UI) dialogs
		/// </summary>
		public string[] DialogNames = null;
		/// <summary>
		/// references to all instantiatable classes implementing IProjectGenerator
		/// </summary>
		public IGenerator[] Generators = null;
		/// <summary>
		/// reference to all instantiatable classes implementing IProjectImportExport
		/// </summary>
		public IImportExport[] ImportExports = null;
		/// <summary>
		/// Paths to documents for this project. If the project contains
		/// sub-projects, this is usually null
		/// </summary>
		public string[] Docs = null;
		/// <summary>
		/// FileStream object associated with this project
		/// </summary>
		public FileStream ProjectFileStream = null;
		/// <summary>
		/// Name of the project's own file (without path), as Save writes it in ProjectDir
		/// </summary>
		public string ProjectFileName {
			get {
				return ProjectName + ".davprj";
			}
		}

		/// <summary>
		/// Clean up our file stream
		/// </summary>
		~Project() {
			// Exceptions are swallowed because an exception escaping a finalizer terminates the
			// process.
			if(ProjectFileStream != null) {
				try {
					ProjectFileStream.Close();
				} catch {}
				ProjectFileStream = null;
			}
		}

		/// <summary>
		/// Create and manage the file stream object associated with this project
		/// </summary>
		public FileStream GetFileStream(string szName) {
			// FileMode.Create truncates an existing file or creates a new one, so the old contents
			// are gone as soon as this returns. FileShare.Read lets others read the file but not
			// write it while the stream is held. Any earlier stream is closed first, so a project
			// holds at most one open stream.
			try {
				if(ProjectFileStream == null) {
					ProjectFileStream = File.Open(szName, FileMode.Create,FileAccess.ReadWrite,FileShare.Read);
				} else {
					ProjectFileStream.Close();
					ProjectFileStream = File.Open(szName, FileMode.Create,FileAccess.ReadWrite,FileShare.Read);
				}
			} catch {
				throw;
			}

			return ProjectFileStream;
		}

		/// <summary>
		/// The KBS project is saved first. If prj.Save() returns false, the exception is thrown
		/// before the .davprj file is opened or truncated. Only the top project with a non-empty
		/// ProjectDir writes its own file: ProjectDir "C:\p\" with ProjectName "A" gives
		/// "C:\p\A.davprj", the name the readers build as ProjectDir + ProjectFileName. Nested
		/// projects only append a Project element to the writer passed in.
		/// Each of those nested calls also runs that child's prj.Save().
		/// </summary>
		public void Save(ref XmlTextWriter textWriter, bool topPrj) {
			// Save the NDIS project
			try {
				if(prj != null) {
					if(!prj.Save()) {
						throw new Exception("Unable to save file - \"" + ProjectDir + "\\\\" + ProjectName);
					}
				}
				FileStream fs = null;
				try {
					// Files are open for writing now
					if(topPrj && ProjectDir != "") {
						fs = GetFileStream(Path.Combine(ProjectDir, ProjectFileName));
						XmlTextWriter xmlwriter = new XmlTextWriter(fs, null);
						xmlwriter.Formatting = Formatting.Indented;
						xmlwriter.Indentation = 10;
						xmlwriter.Namespaces = false;
						xmlwriter.WriteStartDocument();
						xmlwriter.WriteStartElement("DAvEProject");
						xmlwriter.WriteAttributeString("Version", "1.0");
						Write(ref xmlwriter);
						xmlwriter.WriteEndDocument();
						xmlwriter.Flush();
						// The writer is closed only for names containing "(SELECTION)". Otherwise
						// the stream stays held in ProjectFileStream, blocking other writers until
						// the next GetFileStream call or finalization.
						if(ProjectName.IndexOf("(SELECTION)") != -1) {
							xmlwriter.Close();
						}
					}
				} catch {
					throw new Exception("Unable to save file - \"" + ProjectDir + "\\\\" + ProjectName);
				}
				// When a parent writer is passed, this project's Project element is appended to
				// it. If topPrj is also true, the project is written both to its own file and to
				// textWriter.
				if(textWriter != null) {
					Write(ref textWriter);
				}
			} catch(Exception e) {
				throw e;
			}
		}
	
		/// <summary>
		/// Write a project the file represented by the textWriter
		/// </summary>
		/// <param name="textWriter">Writer for the file to which the project is to be written</param>
		private void Write(ref XmlTextWriter textWriter) {
			// Only these fields are persisted. modified, the path fields, ProjectDir and the
			// interface references are not written, so after Retrieve they keep whatever values
			// the object already had. configured is written through bool.ToString as "True" or
			// "False".
			textWriter.WriteStartElement("Project");
			textWriter.WriteElementString("ProjectName", ProjectName);
			textWriter.WriteElementString("ProjectType", ProjectType);
			textWriter.WriteElementString("NDISVirtualPath", NDISVirtualPath);
			textWriter.WriteElementString("KBSProjFile", KBSProjFile);
			textWriter.WriteElementString("KBSType", KBSType);
			textWriter.WriteElementString("KBSVersion", KBSVersion);
			textWriter.WriteElementString("Configured", configured.ToString());
			// An empty but non-null array writes an empty Projects element. Retrieve leaves
			// projects null for that element, so the node reloads as a leaf and IsConfigured then
			// returns its own configured flag.
			if(projects != null) {
				textWriter.WriteStartElement("Projects");
				foreach(Project p in projects) {
					p.Save(ref textWriter, false);
				}
				textWriter.WriteEndElement();
			}
			textWriter.WriteEndElement();
		}

		/// <summary>
		/// Restores project structures from the XML file
		/// </summary>
		/// <param name="prjNode">Project node from the XML file</param>
		public void Retrieve(XmlNode prjNode) {
			try {
				XmlNodeList nodeList = prjNode.ChildNodes;
				foreach(XmlNode node in nodeList) {
					switch(node.Name) {
						case "ProjectName":
							ProjectName = node.InnerText;
							break;
						case "ProjectType":
							ProjectType = node.InnerText;
							break;
						case "NDISVirtualPath":
							NDISVirtualPath = node.InnerText;
							break;
						case "KBSProjFile":
							KBSProjFile = node.InnerText;
							break;
						case "KBSType":
							KBSType = node.InnerText;
							break;
						case "KBSVersion":
							KBSVersion = node.InnerText;
							break;
						case "Configured":
							string cfg = node.InnerText;
							// Upper-casing makes "True" and "true" both match. Any other text,
							// including empty, sets configured to false.
							cfg = cfg.ToUpper();
							if(cfg == "TRUE") {
								configured = true;
							} else {
								configured = false;
							}
							break;
						case "Projects":
							if(node.ChildNodes.Count > 0) {
								// The array is sized by every child node, whatever its name, and
								// each child becomes a Project through a recursive Retrieve.
								projects = new Project[node.ChildNodes.Count];
								UInt32 count = 0;
								foreach(XmlNode n in node.ChildNodes) {
									projects[count] = new Project();
									Project p = projects[count];
									p.Retrieve(n);
									count++;
								}
							}
							break;
						default:
							break;
					}
				}
			} catch(Exception e) {
				throw e;
			}
		}

		/// <summary>
		/// Set configured flag for this and all children project levels
		/// </summary>
		public void RefreshCfgFlag() {
			// A composite's flag comes from IsConfigured, which always recurses down to the leaf
			// flags. The result does not depend on refreshing the children first.
			configured = IsConfigured();
			if(projects != null) {
				foreach(Project p in projects) {
					p.RefreshCfgFlag();
				}
			}
		}

		/// <summary>
		/// Set modified flag for this and all children project levels
		/// </summary>
		public void RefreshMdfyFlag() {
			modified = IsModified();
			if(projects != null) {
				foreach(Project p in projects) {
					p.RefreshMdfyFlag();
				}
			}
		}

		/// <summary>
		/// Reset modified flag for this and all children project levels
		/// </summary>
		public void ResetMdfyFlag() {
			// Only modified is cleared, on every level; configured is left as it is.
			modified = false;
			if(projects != null) {
				foreach(Project p in projects) {
					p.ResetMdfyFlag();
				}
			}
		}

		/// <summary>
		/// Return true if a project is configured. In case of a composite project
		/// (level 1 and above), returns true if all associated NDIS projects are configured
		/// </summary>
		/// <returns></returns>
		public bool IsConfigured() {
			// An empty projects array returns true, since there are no children to fail. The loop
			// stops at the first unconfigured child. A composite's own configured field is ignored
			// here.
			bool ret = true;
			if(projects != null) {
				foreach(Project p in projects) {
					ret &= p.IsConfigured();
					if(!ret) break;
				}
			} else {
				ret = configured;
			}

			return ret;
		}

		/// <summary>
		/// Return true if a project is modified. In case of a composite project
		/// (level 1 and above), returns true if any associated NDIS projects are modified
		/// </summary>
		/// <returns></returns>
		public bool IsModified() {
			// An empty projects array returns false. The loop stops at the first modified child,
			// and a composite's own modified field is ignored.
			bool ret = false;
			if(projects != null) {
				foreach(Project p in projects) {
					ret |= p.IsModified();
					if(ret) break;
				}
			} else {
				ret = modified;
			}

			return ret;
		}
	}
}
