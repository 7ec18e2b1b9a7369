/*
 * Links variables between the modules of a group: each OUT variable in the global variable table
 * is forwarded to every module that lists the same global name as IN. BuildMaps turns the table
 * into lookup maps once, on first use from RegVarChngHdlrs or InitSync. RegVarChngHdlrs hooks
 * VarChanged onto every OUT variable, and InitSync pushes starting values. VarChanged writes each
 * change into the receiving modules, asks the dialog delegate to refresh their owners, and calls
 * any handler registered on the group project under the global name. CreateProject or OpenProject
 * must run before VarChanged so that the group project exists.
 */
using System;
using System.Collections;
using System.Resources;
using iDAvE;

namespace DAvE3FxCore
{
	public class GroupKBS : IKBS, IDisposable
	{
		/// <summary>
		/// Its vars may be null, and every method then treats the group as having no links.
		/// </summary>
		public GlobVarTable gvt;
		
		GroupKBSProject grpKBSPrj = null;
		Project corrPrj = null;

		/// <summary>
		/// Maps the knowledge tree node name of each inner project to its IKBSProject;
		/// GlobVar.moduleName is looked up here.
		/// </summary>
		Hashtable moduleMap = new Hashtable();
		/// <summary>
		/// Maps "module::localName" of each OUT variable to its global name.
		/// </summary>
		Hashtable locVarToGlobVarMap = new Hashtable();
		/// <summary>
		/// Maps a global name to the Sink that lists every module reading it as IN.
		/// </summary>
		Hashtable globVarToSinkMap = new Hashtable();
		Hashtable regVarsToHdlrMap = new Hashtable();
		/// <summary>
		/// Maps an IKBSProject's hash code to the Project that holds it, so that VarChanged can
		/// find which dialog owner to refresh.
		/// </summary>
		Hashtable ikbsPrjToPrjMap = new Hashtable();

		/// <summary>
		/// Set only when BuildMaps gets past its workspace project check, so a failed build is
		/// tried again on the next call.
		/// </summary>
		bool mapsBuilt = false;

		public delegate void UpdateKBSDlgs(Project prj);
		/// <summary>
		/// Called with the owning Project after each value that VarChanged writes into a module.
		/// </summary>
		public UpdateKBSDlgs updateKBSDlgsDelegate = null;

		public GroupKBS(Project prj, GlobVarTable gvt)
		{	
			corrPrj = prj;
			this.gvt = gvt;
		}
		
		public Project CorrPrj
		{
			get
			{
				return corrPrj;
			}
			set
			{
				corrPrj = value;
			}
		}

		public bool OpenKBS(string kbspath)
		{
			return true;
		}

		public bool CloseKBS(string KBSPath, bool bForceClose)
		{
			return true;
		}

		public IKBSProject CreateProject(string projdir, string projname, string password)
		{
			// -------------------------------------------------------
			// For creating a group KBS based on the KBE project 
			// corresponding to the user selected Group KBS
			// -------------------------------------------------------
			grpKBSPrj = new GroupKBSProject(corrPrj);
			// Each call replaces the group project, so handlers registered on an earlier one are
			// no longer reached by VarChanged.
			return grpKBSPrj;
		}

		public IKBSProject OpenProject(string projfile, string password)
		{
			// -----------------------------------------------
			// For opening the Group KBS linked to the project selected by the user.
			// -----------------------------------------------
			
			if(grpKBSPrj == null)
			{
				// Reuses the group project from CreateProject if there is one, so its registered
				// handlers stay in place.
				grpKBSPrj = new GroupKBSProject(corrPrj);
			}
			
			return grpKBSPrj;
		}

		/// <summary>
		/// Builds the maps first if needed. A failed registration is reported as Fatal, and the
		/// loop goes on with the next variable.
		/// </summary>
		public void RegVarChngHdlrs()
		{
			if(!mapsBuilt)
			{
				BuildMaps();
			}

			// Handlers are only registered for OUT variables, since only their changes need to
			// reach other modules. A group without a global variable table has none.
			if(gvt.vars == null)
			{
				return;
			}
			foreach(GlobVar globVar in gvt.vars)
			{
				if(globVar.type == "OUT")
				{
					// A module missing from moduleMap yields null and is skipped without a
					// message.
					IKBSProject ikbsPrj = (IKBSProject)moduleMap[globVar.moduleName];
					if(ikbsPrj != null)
					{
						try
						{
							ikbsPrj.RegVarChangedHdlr(globVar.varLocalName, new VarChangedHdlr(VarChanged));
						}
						catch
						{
							WorkspaceMgr.Instance.ErrHandler.ShowError("RegVarChangedHdlr", "RegVarChangedHdlr", "Unable to register Variable - " + globVar.varLocalName + " in module " + globVar.moduleName, Severity.Fatal);
						}
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds every map from gvt and the inner projects of corrPrj.
		/// </summary>
		private void BuildMaps()
		{
			// Only a null result matters here: it ends the build before any map is cleared and
			// leaves mapsBuilt false.
			Project actvKBSPrj = WorkspaceMgr.Instance.FindDORBEDEXPrj(corrPrj);
			if(actvKBSPrj == null)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("BuildMaps", "BuildMaps Error", "Initialization Error. [Details: Error in building maps for the Group KBS.", Severity.Fatal);
				return;
			}

			moduleMap.Clear();
			locVarToGlobVarMap.Clear();
			globVarToSinkMap.Clear();

			if(grpKBSPrj != null)
			{
				// Handlers registered on the group project are dropped along with the maps.
				grpKBSPrj.RegVarsToHdlrMap.Clear();
			}

			if(gvt.vars != null)
			{
				if(corrPrj != null && corrPrj.projects != null)
				{
					foreach(Project innerPrj in corrPrj.projects)
					{
						if(innerPrj.prj != null)
						{
							// A project whose virtual path has no tree node, or whose node has no
							// name, gets no module entry, so its variables are never linked.
							KTreeNode ktNode = WorkspaceMgr.Instance.kTreeRoot.SearchKTreeNode(innerPrj.NDISVirtualPath);
							if(ktNode != null && ktNode.ndInfo.name != null)
							{
								moduleMap.Add(ktNode.ndInfo.name, innerPrj.prj);
								// Keyed by hash code, which is the key VarChanged uses to look up
								// the owner.
								ikbsPrjToPrjMap.Add(innerPrj.prj.GetHashCode(), innerPrj);
							}
						}
					}
				}

				foreach(GlobVar locGlobVar in gvt.vars)
				{
					if(locGlobVar.type == "OUT")
					{
						// Example: module "A" with local name "speed" gives the key "A::speed".
						string mapKey = locGlobVar.moduleName + "::" + locGlobVar.varLocalName;
						locVarToGlobVarMap.Add(mapKey, locGlobVar.varGlobName);
					}
				}

				if(corrPrj != null)
				{
					foreach(GlobVar locGlobVar in gvt.vars)
					{
						if(locGlobVar.type == "IN")
						{
							// The first IN entry for a global name creates its Sink. A later entry
							// for the same name makes Hashtable.Add throw, and the catch below
							// then adds that module to the existing Sink.
							try
							{
								IKBSProject ikbsPrj = (IKBSProject)moduleMap[locGlobVar.moduleName];
								if(ikbsPrj != null)
								{
									Sink sinkObj = new Sink();
									sinkObj.varLocalName = locGlobVar.varLocalName;
									sinkObj.ikbsPrjs.Add(ikbsPrj);
									// Keyed by the IKBSProject itself, since each receiving module
									// may use its own local name.
									sinkObj.localNames[ikbsPrj] = locGlobVar.varLocalName;
									globVarToSinkMap.Add(locGlobVar.varGlobName, sinkObj);
								}
							}
							catch
							{
								// Each module of the sink is written under its own local name.
								Sink sinkObj = (Sink)globVarToSinkMap[locGlobVar.varGlobName];
								
								IKBSProject ikbsPrj = (IKBSProject)moduleMap[locGlobVar.moduleName];
								if(ikbsPrj != null)
								{
									sinkObj.ikbsPrjs.Add(ikbsPrj);
									sinkObj.localNames[ikbsPrj] = locGlobVar.varLocalName;
								}
							}
						}
					}
				}
			}
			mapsBuilt = true;
		}

		/// <summary>
		/// Copies the current value of each OUT variable marked init into every module that reads
		/// it. A failed read skips that variable with a warning; a failed write is reported for
		/// each module on its own.
		/// </summary>
		public void InitSync()
		{
			if(!mapsBuilt)
			{
				BuildMaps();
			}

			if(gvt.vars != null)
			{
				foreach(GlobVar locGlobVar in gvt.vars)
				{
					object locObj = null;

					if(locGlobVar.type == "OUT" && locGlobVar.init == true)
					{
						IKBSProject ikbsPrj = (IKBSProject)moduleMap[locGlobVar.moduleName];
						if(ikbsPrj != null)
						{
							try
							{
								locObj = ikbsPrj.GetVar(locGlobVar.varLocalName);
							}
							catch
							{
								WorkspaceMgr.Instance.ErrHandler.ShowError("InitSync", "InitSync", "Unable to Get value of Variable - " + locGlobVar.varLocalName + " from module " + locGlobVar.moduleName, Severity.Warning);
								continue;
							}
							Sink sinkObj = (Sink)globVarToSinkMap[locGlobVar.varGlobName];
							if(sinkObj != null)
							{
								if(sinkObj.ikbsPrjs != null)
								{
									foreach(IKBSProject sinkIKBSProj in sinkObj.ikbsPrjs)
									{
										try
										{
											Validation validation = sinkIKBSProj.PutVar((string)sinkObj.localNames[sinkIKBSProj], locObj);
											// Only SUCCESS and INRANGE count as accepted; any
											// other code is turned into an exception so that the
											// catch reports it.
											if(validation.code != Validation.ValidationCode.SUCCESS && validation.code != Validation.ValidationCode.INRANGE)
											{
												throw new Exception("PutVar for Variable - " + sinkObj.varLocalName + " in KBSProject - " + sinkIKBSProj.KBSProjectName  + " failed.");
											}
										}
										catch
										{
											WorkspaceMgr.Instance.ErrHandler.ShowError("GroupKBS", "PutVarFailure", "PutVar for Local Variable " + "\"" + sinkObj.varLocalName + "\"" + " failed in KBS " + "\"" + sinkIKBSProj.KBSProjectName + "\"" , Severity.Fatal);
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// The lookup key is the source's KBSProjectName, then "::", then varName, so a global name
		/// is found only when that project name equals the module name used in the table. Changes
		/// to variables that are not listed as OUT are ignored.
		/// </summary>
		public void VarChanged(IKBSProject source, string varName, object valObj)
		{
			try
			{
				string sourcePrjName = source.KBSProjectName;
				string prjModVarName = sourcePrjName + "::" + varName;

				string globVarName = (string)locVarToGlobVarMap[prjModVarName];
				if(globVarName != null)
				{
					Sink sinkObj = (Sink)globVarToSinkMap[globVarName];

					if(sinkObj != null)
					{
						foreach(IKBSProject destIKBSProj in sinkObj.ikbsPrjs)
						{
							try
							{
								Validation validation = destIKBSProj.PutVar((string)sinkObj.localNames[destIKBSProj], valObj);
								if(validation.code != Validation.ValidationCode.SUCCESS && validation.code != Validation.ValidationCode.INRANGE)
								{
									throw new Exception("PutVar for Variable - " + sinkObj.varLocalName + " in KBSProject - " + sourcePrjName  + " failed.");
								}

								// The dialog refresh only follows an accepted write; a rejected
								// write jumps to the catch first.
								Project dlgOwner = (Project)ikbsPrjToPrjMap[destIKBSProj.GetHashCode()];
								if(updateKBSDlgsDelegate != null)
								{
									if(dlgOwner != null)
									{
										updateKBSDlgsDelegate(dlgOwner);
									}
								}
							}
							catch
							{
								WorkspaceMgr.Instance.ErrHandler.ShowError("GroupKBS", "PutVarFailure", "PutVar for Local Variable " + "\"" + sinkObj.varLocalName + "\"" + " failed in KBS " + "\"" + sourcePrjName + "\"", Severity.Fatal);
							}
						}	
					}
		
					try
					{
						// Handlers on the group project are keyed by global name. The lookup needs
						// grpKBSPrj to have been set by CreateProject or OpenProject, and any
						// failure here is reported as Fatal.
						VarChangedHdlr hdlr = (VarChangedHdlr)grpKBSPrj.RegVarsToHdlrMap[globVarName];
						if(hdlr != null)
						{
							hdlr(source, varName, valObj);
						}
					}
					catch
					{
						WorkspaceMgr.Instance.ErrHandler.ShowError("VarChngdHdlr", "VarChngdHdlr", "Unable to call VarChngdHdlr for Global Variable " + globVarName, Severity.Fatal);
					}
				}
			}
			catch
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("VarChanged", "VarChanged", "Error in updating " + varName, Severity.Fatal);
			}
		}

		public void Dispose()
		{

		}
	}

	/// <summary>
	/// The IN side of one global variable: every module that receives it and the local name it is
	/// written under in each.
	/// </summary>
	public class Sink
	{
		/// <summary>
		/// Local name of the first IN entry, the one that created this sink; it appears only in
		/// error messages.
		/// </summary>
		public string varLocalName;
		/// <summary>
		/// The receiving modules in table order; writes reach them in this order.
		/// </summary>
		public ArrayList ikbsPrjs = new ArrayList();
		public Hashtable localNames = new Hashtable();
	}
}
