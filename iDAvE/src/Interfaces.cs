using System;
using System.Reflection;
using System.Windows.Forms;

namespace iDAvE
{
	/// <summary>
	/// DB Validation enumeration.
	/// </summary>
	public enum DbValidation{ERROR, WARNING, OK, INFORMATION,
		Exception = ERROR, Record = INFORMATION, kInsertedDataNotAsPerRange = Record, kDataAlreadyExists = Record};

	public enum DBUpdate { Local, DB, Both };

	public enum DbOperations { INSERT, UPDATE, DELETE };
	
	/// <summary>
	/// The values are fixed explicitly. GenRetValue.retVal starts at ERROR, so a generator must set
	/// SUCCESS itself. DbValidation does not share integer values with Validation.ValidationCode:
	/// OK is 2 there but 3 in ValidationCode. Convert between them by name, not by cast.
	/// </summary>
	public enum RetStatus { SUCCESS = 0, ERROR = 1, WARNING = 2, RET_RETRY = 3,
		RET_SUCCESS = SUCCESS, OK = SUCCESS, kSuccess = SUCCESS, FAILURE = ERROR};

	/// <summary>
	/// Interface implemented by the Database. This interface helps
	/// generation code to run without being concerned about the actual
	/// backend database. 
	/// </summary>
	public interface IDatabase
	{
		/// <summary>
		///  This is a namespace for tables in a DB. It is not implemented
		///  for MSSQL access. This is just an identifier for DB generations.	
		/// </summary>
		string BaseName
		{ get; }
		bool SelectBase(string baseName);
		bool CloseBase();
		/// <summary>
		/// Insert a record into a database. Send false in overWrite if
		/// DB insert is wanted without checking for duplicates
		/// </summary>
		/// <param name="tableName"></param>
		/// <param name="keyName"></param>
		/// <param name="val"></param>
		/// <param name="overWrite"></param>
		/// <returns></returns>
		bool InsertDBRow(string tableName, string keyName, object val, bool overWrite);
		/// <summary>
		/// Unlike InsertDBRow, there is no overWrite flag here.
		/// </summary>
		bool UpdateDBRow(string tableName, string keyName, object val);
		/// <summary>
		/// There are special circumstances when the row that needs deletion is not known
		/// Example, client profile, one of the column contains the entry that will identify 
		/// that row. In that case, send "" in keyName.
		/// </summary>
		/// <param name="tableName"></param>
		/// <param name="keyName"></param>
		/// <returns></returns>
		bool DeleteDBRow(string tableName, string keyName);
		string[,] GetDBRows(string tableName);
		bool SetDBColumn(string tableName, int columnNumber, string keyName, object val);
		bool SetColumn(string tableName, int columnNumber, string keyName, object val);
		/// <summary>
		/// columnNumber is long here but int in the setters.
		/// </summary>
		object GetDBColumn(string tableName, string keyName, long columnNumber);
		bool ImportFromDB(string srcTableName, string destTableName);
	}

	/// <summary>
	/// This interface passes information to the KBSIAgent
	/// what to do with the GUI. Note that this is an additional interface
	/// So this is not mandatory for an IAddIn implementor. But IAddIns integrated
	/// with DAvE UI, modeless dialogs or other such interactions will use this.
	/// As such IKBSIAgent indclues file management, project management, UI capabilities
	/// This interface provides an additional abstraction for access to KBSIAgent
	/// disassociating IAddIns from knowing the actual packaging of DAvE UI application,
	/// which may evolve.
	/// </summary>
	public interface IAccessGUI
	{
		/// <summary>
		/// Typed as object, so callers must cast to the concrete indicator type they expect.
		/// </summary>
		object ProgressIndicator
		{ get; }
	}

	/// <summary>
	/// This structure isused for generationof driver
	/// </summary>
	public interface IGenerator
	{
		/// <summary>
		/// Report results through GenRetValue. Its retVal starts as ERROR and outputList as null,
		/// so an untouched result reads as a failure with no messages.
		/// </summary>
		GenRetValue Generate(string prjName, string outpath, Project prj, string[] args);
	}

	/// <summary>
	/// This structure is used for import/export fuctionality
	/// </summary>
	public interface IImportExport
	{
		/// <summary>
		/// Success is reported only through the bool. args is passed through from the caller
		/// unchanged.
		/// </summary>
		bool Import(string inpath, Project prj, string[] args);
		bool Export(string outpath, Project prj, string[] args); 
	}

	/// <summary>
	/// source identifies the project that raised the change, so one handler can be registered with
	/// several projects and still tell them apart.
	/// </summary>
	public delegate void VarChangedHdlr(IKBSProject source, string varname, object valobj);
	/// <summary>
	/// The interface definition of the KBS.
	/// </summary>
	public interface IKBS
	{
		/// <summary>
		/// Open a KBS project.
		/// </summary>
		/// <param name="kbspath">Complete path of project file.</param>
		/// <returns>True if the operation was successful.</returns>
		bool OpenKBS(string kbspath);

		/// <summary>
		/// Close a KBS project.
		/// </summary>
		/// <param name="bForceClose">Close irrespective of dirty flag</param>
		/// <param name="KBSPath">Path of project to be closed</param>
		/// <returns>True if the operation was successful.</returns>
		bool CloseKBS(string KBSPath, bool bForceClose);

		/// <summary>
		/// The returned object is the kind held in Project.prj. Project.Save calls its Save()
		/// before writing the .davprj file.
		/// </summary>
		IKBSProject CreateProject(string projdir, string projname, string password);
		IKBSProject OpenProject(string projfile, string password);
	}

	/// <summary>
	/// Save() returning false makes Project.Save throw before the project file is opened.
	/// </summary>
	public interface IKBSProject
	{
		/// <summary>
		/// Complete path for the KBS project
		/// </summary>
		string KBSProjectPath
		{ get; }

		/// <summary>
		/// Name of project
		/// </summary>
		string KBSProjectName
		{ get; }

		/// <summary>
		/// Assoiciated package name
		/// </summary>
		string KBSName
		{ get; }

		/// <summary>
		/// Close a KBS project.
		/// </summary>
		/// <returns>True if the operation was successful.</returns>
		bool Close(bool bSaveProject);

		/// <summary>
		/// Save the current project.
		/// </summary>
		/// <returns>True if the operation was successful.</returns>
		bool Save();

		/// <summary>
		/// Save the present project under different name or directory
		/// </summary>
		/// <param name="projpath">Project path.</param>
		/// <param name="projname">New project name.</param>
		/// <returns>True if the operation was successful.</returns>
		bool SaveAs(string projpath, string projname);

		/// <summary>
		/// Rename a KBS project.
		/// </summary>
		/// <param name="projname">Project path for this will be the same as the current project.</param>
		/// <returns>True if the operation was successful.</returns>
		bool Rename(string projname);

		/// <summary>
		/// KBS project file referred will be opened and all 
		/// other dialogs/modules/ will be replaced by the new one.
		/// The current project file name should be same.
		/// </summary>
		/// <param name="KBSPath">complete path of the KBS file to be opened</param>
		/// <returns>Return value description</returns>
		bool Update(string KBSPath);

		/// <summary>
		/// KBS will have a list of modules. Each module will have a list
		/// of dialogs.
		/// </summary>
		/// <returns>Array of modules.</returns>
		Module[] GetModules();

		/// <summary>
		/// Get the value of a dialog captpion or return null in case of error.
		/// </summary>
		/// <param name="dlgname">Dialog name</param>
		/// <returns>A string </returns>
		string GetDialogDef(string dlgname);

		/// <summary>
		/// Get the value of a dialog state or return null in case of error.
		/// State is retrieved is in JSON format
		/// </summary>
		/// <param name="dlgname">Dialog name</param>
		/// <returns>A string </returns>
		string GetDialogState(string dlgname);

		/// <summary>
		/// Get the value of a range list or return null in case of error.
		/// </summary>
		/// <param name="dlgname">Dialog name</param>
		/// <param name="rangename">Range name</param>
		/// <returns>True if function succeeds.</returns>
		string[] GetRangeList(string dlgname, string rangename);

		/// <summary>
		/// Get the value of a dialog state or return null in case of error.
		/// </summary>
		/// <param name="dlgname">Dialog name</param>
		/// <param name="menuname">Menu name</param>
		/// <returns>True if function succeeds.</returns>
		string GetMenuDef(string dlgname, string menuname);

		/// <summary>
		/// Get the version ofr the KBS file used by this project
		/// </summary>
		/// <returns></returns>
		string GetKBSVersion();

		/// <summary>
		/// Go ahead and generate the output.
		/// </summary>
		/// <param name="outpath">Complete path for the target file</param>
		/// <returns>Result of the generation.</returns>
		GenRetValue Generate(string outpath);

		/// <summary>
		/// Set a variable value for KBS controlled variables
		/// </summary>
		/// <param name="varname">Name of variable</param>
		/// <param name="val">Value for this variable</param>
		/// <returns>Description of values</returns>
		Validation PutVar(string varname, object val);

		/// <summary>
		/// Obtain the value of a varible
		/// </summary>
		/// <param name="varname"></param>
		/// <returns></returns>
		object GetVar(string varname);

		/// <summary>
		/// This function retrieves variable information stored in KBS as 
		/// annotation
		/// </summary>
		/// <returns></returns>
		ConfigElem GetConfigData(string module);
		
		/// <summary>
		/// Send an event to the KBS. A dialog will do this whenever 
		/// any control associated with the dialog is updated. 
		/// Returns a JSON string. This call acts as a wrapper for HandleDialogEvent and OnHandleDialogBinaryEvent .
		///
		/// Possible values of eventType are:
		/// "sel_changed" -    valueobj param is a structure such as: ...key_in, ...key_out with info for 
		///                    initializing the UI control.
		/// "initialize" -    in/out: in dialog_event_data
		/// "text_changed" -    valueobj param is a value field in the JSON return string to set the KBS variable to.
		/// "layout_changed" -  no in/out
		/// "update_constants"- in/out: in dialog_event_data
		/// "refresh_dialog" -  in/out: dialog_event_data_in
		/// "ok"     -          in/out: in dialog_event_data
		/// "help"   -          in/out: in dialog_event_data
		/// "rdbutt" -          in/out: in dialog_event_data
		/// 
		/// </summary>
		/// <param name="dialogName"></param>
		/// <param name="controlName"></param>
		/// <param name="eventName"></param>
		/// <param name="valueobj"></param>
		/// <returns></returns>
		string SendEvent(string dialogName, string controlName, string eventName, object valueobj);

		string GetStatus();

		/// <summary>
		/// Set the debug flag
		/// </summary>
		/// <param name="bFlag"></param>
		void SetDebugMode(bool bFlag);

		/// <summary>
		/// The handler receives the changing project as source, along with varname and the new
		/// value object.
		/// </summary>
		void RegVarChangedHdlr(string varname, VarChangedHdlr hdlr);

		bool IsInternalGenPresent();
	}

	/// <summary>
	/// This is the main interface that all User Interface extensions
	/// must implement
	/// </summary>
	public interface IAddIn
	{
		/// <summary>
		/// This function lets resources be allocated and make IAddIns
		/// start using DB interfaces, if required.
		/// This is done only for the active IAddIn.
		/// This must return a non null UserControl for modeless IAddIns
		/// </summary>
		/// <returns></returns>
		object Open(object parent, string basePath, string[] args);
		/// <summary>
		/// This method closes all UI canvas belonging to this, free them up and 
		/// return true.
		/// Or return false if closeOrHide is false and there are some unsaved changes
		/// </summary>
		/// <param name="closeOrHide"></param>
		/// <returns></returns>
		bool Close(bool closeOrHide);
		bool Show(Project prj);
		bool ShowSettingsDialog();
		bool Hide();
		/// <summary>
		/// This property should return a unique name for each Addin used 
		/// for flashing some UI.
		/// This should be the name used by all the members in a Addin Series
		/// </summary>
		string DisplayName
		{ get; }
		string Description
		{ get; }
		/// <summary>
		/// This is System.Windows.Forms.Menu, the base of MainMenu and ContextMenu, not a ToolStrip
		/// type.
		/// </summary>
		Menu AddInMenu
		{ get; }
	}
}
