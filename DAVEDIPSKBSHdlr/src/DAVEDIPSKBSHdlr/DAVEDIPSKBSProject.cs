/*
 * Adapts a COM interop object, daveIop, to the IKBSProject interface. It turns the object's
 * dialog, menu, module, config and variable data, which arrive as VBA collections and arrays, into
 * XML strings and plain .NET types. It also passes saves, UI events, variable writes and code
 * generation back to that object. Dialogs need a fixed call order: GetDialogDef writes the full
 * form XML and keeps the raw collection in prevColData, and each later GetDialogState compares the
 * fresh collection with that snapshot, writes only what changed and then replaces the snapshot. An
 * optional XML file beside the KBS path is read once at construction; it supplies the
 * global-to-local variable maps used by PutVar and the per-control property overrides applied
 * before every dialog is written.
 */
#region using directives
using System;
using System.Text;
using System.Collections;
using System.IO;
using System.Xml;
using DAvE3FxCore;
using iDAvE;

#endregion


namespace DAVEDIPSKBSHdlr
{
    /// <summary>
    /// Implements IDisposable so the COM reference can be released even when Close is never called.
    /// Close and Dispose both release daveIop and set it to null, and Dispose checks for null, so
    /// calling both is harmless.
    /// </summary>
    public class DAVEDIPSKBSProject : IKBSProject, IDisposable
    {
        #region Declarations

        /// <summary>
        /// String keys passed to VBA.Collection.Item when GetModules reads each module's nested
        /// collection (ModuleName, ModuleDesc, DialogName).
        /// </summary>
        public const string ModuleName = "moduleName";
        public const string ModuleID = "moduleId";
        public const string ModuleDesc = "ModuleDescription";
        public const string ModuleDirectory = "ModuleDirectory";
        public const string ParameterValue = "ParameterValue";
        public const string ModuleWithCG = "ModuleWithCG";
        public const string DialogName = "DialogName";

        //Control names
        public const string ControlForm = "Form";
        /// <summary>
        /// Control type names as they appear under the type key of each control collection.
        /// GetDialogDef and GetDialogState turn them into switch codes through
        /// VariableRegistry.Lookup and VariableRegistry.Tables, and several of them also serve as
        /// output element names.
        /// </summary>
        public const string ControlPicture = "Picture";
        public const string ControlTextBox = "TextBox";
        public const string ControlLabel = "Label";
        public const string ControlCmdButton = "Button";
        public const string ControlOptionButton = "Optionbutton";
        public const string ControlGroup = "Group";
        public const string ControlComboBox = "Combobox";
        public const string ControlCheckBox = "Check";
        public const string ControlListBox = "ListBox";
        public const string ControlTab = "TabControl";
        public const string ControlPage = "Page";
        public const string ControlHotSpt = "HotSpot";
        public const string ControlIRTAB32 = "IRTAB.IRTAB32";
        public const string ControlInOut = "IRTAB.InOut";
        public const string StartUp = "StartUp";
        public const string ControlDataGrid = "DataGrid";

        //control tag names
        public const string CtrlImagePath = "ImagePath";
        /// <summary>
        /// Keys for reading a control's properties from its VBA collection: lower-case name, text
        /// and type. Most of the capitalised ones are also the attribute names written to the XML.
        /// The separate capitalised name and text constants below are the attribute names used
        /// where the key differs.
        /// </summary>
        public const string CtrlName = "name";
        public const string CtrlText = "text";
        public const string CtrlType = "type";
        public const string CtrlEnabled = "Enabled";
        public const string CtrlTop = "Top";
        public const string CtrlLeft = "Left";
        public const string Ctrlheight = "Height";
        public const string CtrlWidth = "Width";
        public const string CtrlParent = "Parent";
        public const string CtrlToolTip = "ToolTip";
        public const string CtrlVisible = "Visible";
        public const string CtrlValue = "Value";
        public const string ctrlBringToFront = "BringToFront";
        public const string CtrlFontBold = "FontBold";
        /// <summary>
        /// Key of a control's item list, which is held as one string with the items joined by
        /// ListSeperator, for example "A~B~C".
        /// </summary>
        public const string CtrlList = "ctrlList";
        public const string CtrlTabIndex = "TabIndex";
        public const string CtrlOption = "Option";
        public const string CtrlMultiLine = "Multiline";
        public const string CtrlBorderStyle = "BorderStyle";
        public const string ctrlValueField = "ValueField";
        public const string HotSpotWindow = "HotSpotWindow";
        /// <summary>
        /// Every BringToFront attribute is written with this fixed value; the collection is never
        /// read for it.
        /// </summary>
        public const string Nothing = "Nothing";
        public const string BackImageName = "BackImage";
        public const string FormCaption = "FormCaption";
        public const string FormName = "FormName";
        public const string name = "Name";
        public const string text = "Text";
        public const string height = "Height";
        public const string width = "Width";
        public const string left = "Left";
        public const string top = "Top";
        public const string parent = "Parent";
        public const string tabIndex = "TabIndex";
        public const string dropDownStyle = "DropDownStyle";
        /// <summary>
        /// Splits CtrlList strings. Blank pieces are dropped when options are written, so "A~~B~"
        /// yields two options.
        /// </summary>
        public const char ListSeperator = '~';
        private const string Ilevels = "Ilevels";
        private const string Groups = "Groups";
        private const string IRS = "IRS";
        private const string MaxLevel = "MaxLevel";
        private const string irgCollection = "irgCollection";
        private const string irTabCollection = "irTabCollection";
        private const string IRTABPropName = "Data";
        private const string IRTAB32Event = "Changed";
        private const string InOutPropName = "Data";
        private const string InOutEvent = "InOutChanged";
        private const string GridArray = "GridArray";
        private const string GridArrayCosnt = "GridArrayCosnt";
        private const string ListArrayConst = "ListArrayConst";
        private const string IRTDataChged = "IRTDataChged";
        /// <summary>
        /// Compared case-insensitively with the IRTDataChged entry in GetDialogState. It is also
        /// the Multiline value written for tall text boxes.
        /// </summary>
        private const string StringTrue = "true";
        private const string StringFalse = "false";
        private const int WinTopCorrection = 55;
        /// <summary>
        /// GetDialogDef writes this value as the Top of every TabControl, in place of the control's
        /// own Top.
        /// </summary>
        private const int TabTopCorrection = 33;

        /// <summary>
        /// Element name used in two places: it is read from the config file for property overrides,
        /// and GetDialogState writes it for each control that changed.
        /// </summary>
        private const string ContrlElement = "Control";
        private const string AttributeName = "Name";
        /// <summary>
        /// Config file attribute that ties a Control override to one dialog. Together with Name, it
        /// selects which control OverRideProps rewrites.
        /// </summary>
        private const string AttributeDlgName = "DlgName";

        /// <summary>
        /// The config file lives in the KBS path's directory and has the KBS path's base name with
        /// this extension.
        /// </summary>
        private const string CfgFileXtns = ".xml";

        public const string ElementVar = "Var";

        /// <summary>
        /// COM interop object that owns the open project. Close and Dispose set it to null after
        /// ReleaseComObject.
        /// </summary>
        private DAvE2DLL.DAvEInterOp daveIop;
        /// <summary>
        /// KBSName returns product, and GetVar and daveIop_VarChanged substitute it for the
        /// PRODUCTNAME variable. daveKbsPath locates the config file. projectPath is the project
        /// file and is replaced by SaveAs.
        /// </summary>
        string product, daveKbsPath, projectPath;
        //Hashtable of previous data of the window
        Hashtable prevColData;
        /// <summary>
        /// prevColData above maps each dialog name to the last raw collection seen for it.
        /// glbOutVar maps a variable name to the single VarChangedHdlr registered for it, and
        /// daveIop_VarChanged looks handlers up here.
        /// </summary>
        Hashtable glbOutVar;
        //private variable cantaining the Data Control informations from configuartion file
        Hashtable vMap;
        /// <summary>
        /// vMap above maps a global variable name to its VarMap from the config file. CntlInfoArray
        /// holds the ControlInfo overrides, which OverRideProps scans in order for every control of
        /// every dialog request.
        /// </summary>
        ArrayList CntlInfoArray;

        // Private const for product name Hiding
        private const string PRODUCTNAME = "Target";
        /// <summary>
        /// GetMenuDef returns null for this menu name. The comparison happens after upper-casing,
        /// so any letter case matches. PRODUCTNAME is a variable name that is answered from product
        /// without asking daveIop.
        /// </summary>
        private const string STARTUP_MCU_BITMAP = "STARTUP_MCU_BITMAP";
        #endregion

        /// <summary>
        /// Takes the engine object opened on the project. Reads the variable map and the control
        /// overrides from the config file and listens to the engine's VarChanged.
        /// </summary>
        public DAVEDIPSKBSProject(DAvE2DLL.DAvEInterOp paraDaveIop, string paraProduct, string paraKbsPath, string paraProjectPath)
        {
            // The paths must be stored before GetVarMap and GetCtrlInfo run, because both build
            // the config path from daveKbsPath. The tables must exist before GetVarMap fills vMap.
            daveIop = paraDaveIop;
            product = paraProduct;
            daveKbsPath = paraKbsPath;
            projectPath = paraProjectPath;
            prevColData = new Hashtable();
            glbOutVar = new Hashtable();
            vMap = new Hashtable();
            // Both readers catch and report their own errors, so a missing or malformed config
            // file never stops construction; it only leaves vMap or CntlInfoArray partly or wholly
            // empty.
            GetVarMap();
            GetCtrlInfo();
            // Subscribed last, so VarChanged callbacks reach this object only after the config
            // data has been loaded.
            daveIop.VarChanged += new DAvE2DLL.__DAvEInterOp_VarChangedEventHandler(daveIop_VarChanged);
        }

        #region IKBSProject Members

        /// <summary>
        /// Returns the file name of projectPath without its extension, so "work\demo.prj" gives
        /// "demo". It reads the field on each call, so it follows a SaveAs.
        /// </summary>
        public string KBSProjectName
        {
            get
            {
                return Path.GetFileNameWithoutExtension(projectPath);
            }
        }
        public string KBSName
        {
            get
            {
                return product;
            }
        }
        /// <summary>
        /// Reads the config file as a stream and builds one VarMap per Var element. The first
        /// attribute of Var becomes the key and localName, and the first attribute of each DVAR
        /// inside it is added to dvarList. For example, &lt;Var n="G"&gt;&lt;DVAR
        /// v="a"/&gt;&lt;DVAR v="b"/&gt;&lt;/Var&gt; maps G to [a, b]. An entry is stored only on
        /// Var's end tag, so a self-closing Var adds nothing. A repeated Var key makes
        /// Hashtable.Add throw, which stops reading and keeps the entries stored so far.
        /// </summary>
        private void GetVarMap()
        {
            try
            {
                string str = string.Empty;
                ArrayList lstDVar = null;

                // A KBS path of dir\name.ext gives the config path dir\name.xml.
                String cfgpath = Path.Combine(Path.GetDirectoryName(daveKbsPath), Path.GetFileNameWithoutExtension(daveKbsPath) + CfgFileXtns);
                if (File.Exists(cfgpath))
                {
                    XmlTextReader doc = new XmlTextReader(cfgpath);
                    // With a null resolver, the reader does not fetch external DTDs or entities
                    // named in the file.
                    doc.XmlResolver = null;

                    while (doc.Read())
                    {


                        // A Var start tag begins a fresh list for the DVAR elements that follow.
                        // On an element, MoveToNextAttribute moves to its first attribute,
                        // whatever that attribute is called.
                        if ((doc.Name == DAVEDIPSKBSProject.ElementVar) && doc.NodeType != XmlNodeType.EndElement)
                        {
                            lstDVar = new ArrayList();
                            doc.MoveToNextAttribute();
                            str = doc.Value; ////Global Variable name
                        }
                        else if (doc.Name == "DVAR")
                        {
                            // Needs a Var start tag to have set lstDVar first. A DVAR outside any
                            // Var finds lstDVar null and throws into the catch.
                            doc.MoveToNextAttribute();
                            lstDVar.Add(doc.Value);
                        }
                        else if ((doc.Name == DAVEDIPSKBSProject.ElementVar) && doc.NodeType == XmlNodeType.EndElement)
                        {
                            // Reached on Var's closing tag, after all of its DVAR children have
                            // been collected.
                            VarMap vs = new VarMap();
                            vs.dvarList = lstDVar;
                            vs.localName = str;
                            vMap.Add(str, vs);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("DAVEDIPSKBSHdlr", "GetVarMap", "Error in GetVarMap[Details: " + e.Message + "]", Severity.SEVERE);

            }
        }
        public string KBSProjectPath
        {
            get { return projectPath; }
        }

        /// <summary>
        /// Returns an empty array for any dialog and range, never null.
        /// </summary>
        public string[] GetRangeList(string dlgname, string range)
        {
            return new string[0];
        }

        /// <summary>
        /// When a requested save fails, the method returns false without closing, so the project
        /// stays open and daveIop stays usable. Otherwise it closes the project, releases the COM
        /// reference and nulls daveIop. Any exception is reported and gives false; in that case
        /// daveIop may still be set, and Dispose can release it later.
        /// </summary>
        public bool Close(bool bSaveProject)
        {
            try
            {
                if (bSaveProject)
                {
                    //Call interopt to Save
                    if (!daveIop.SaveProject())
                    {
                        return false;
                    }
                }
                //Close KBS project
                daveIop.CloseProject();
                //release interopt conection
                if (daveIop != null && System.Runtime.InteropServices.Marshal.IsComObject(daveIop))
                {
                    // ReleaseComObject drops this wrapper's reference on the COM object, so the
                    // server can let go of it without waiting for garbage collection.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(daveIop);
                }
                daveIop = null;
                return true;
            }
            catch (Exception e)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError(
                "DAVEDIPSKBSHdlr", "Close",
                "Error in Closing project  [Details: " + e.Message + "]", Severity.SEVERE);
                return false;
            }
        }

        /// <summary>
        /// Passes daveIop's result through. An exception is reported and becomes false.
        /// </summary>
        public bool Save()
        {
            try
            {
                return daveIop.SaveProject();
            }
            catch (Exception e)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("DAVEDIPSKBSHdlr", "Save", "Error in Saving project  [Details: " + e.Message + "]", Severity.SEVERE);
                return false;
            }
        }

        /// <summary>
        /// Builds the new path by plain concatenation, so projpath needs a trailing separator:
        /// "C:\work\" + "demo" + DavPrjExtn. The field changes before the save is tried, so
        /// KBSProjectPath and KBSProjectName show the new path even when the save fails.
        /// </summary>
        public bool SaveAs(string projpath, string projname)
        {
            try
            {
                projectPath = projpath + projname + DAVEDIPSKBSHdlr.DavPrjExtn;
                return daveIop.SaveAsProject(projectPath);
            }
            catch (Exception e)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("DAVEDIPSKBSHdlr", "SaveAs", "Error in Saving project  [Details: " + e.Message + "]", Severity.SEVERE);
                return false;
            }
        }

        /// <summary>
        /// Does nothing and reports false for any path.
        /// </summary>
        public bool Update(string KBSPath)
        {
            return false;
        }

        /// <summary>
        /// Copies each module's nested collection into a Module. Indexes 1 to Count of the 1-based
        /// VBA collection go to array slots 0 to Count-1. Each nested collection is released as
        /// soon as it has been read, and the outer one after the loop. Any failure is reported and
        /// returns null, not a partial array.
        /// </summary>
        public Module[] GetModules()
        {
            try
            {
                VBA.Collection mods = daveIop.GetModules();
                VBA.Collection nm = null;

                Module[] md = new Module[mods.Count()];
                // Item takes its index or key as a ref object, so obj holds the int index first
                // and then each string key in turn.
                object obj = 1;
                string[] sar;

                for (int i = 1; i <= mods.Count(); i++)
                {
                    Module m = new Module();
                    obj = i;
                    nm = (VBA.Collection)mods.Item(ref obj);
                    obj = DAVEDIPSKBSProject.ModuleName;
                    m.name = (string)nm.Item(ref obj);
                    m.text = (string)nm.Item(ref obj);
                    obj = DAVEDIPSKBSProject.ModuleDesc;
                    m.description = (string)nm.Item(ref obj);
                    obj = DAVEDIPSKBSProject.DialogName;
                    // dialog is an array, but it is always filled with exactly one name, taken
                    // from the DialogName key.
                    sar = new string[1];
                    sar[0] = (string)nm.Item(ref obj);
                    m.dialog = sar;
                    md.SetValue(m, i - 1);
                    m = null;
                    // Checked first because ReleaseComObject throws for an object that is not a
                    // COM wrapper.
                    if (System.Runtime.InteropServices.Marshal.IsComObject(nm))
                    {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(nm);
                    }
                    nm = null;
                }


                if (System.Runtime.InteropServices.Marshal.IsComObject(mods))
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(mods);
                }
                mods = null;


                return md;
            }
            catch (Exception e)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("DAVEDIPSKBSHdlr", "GetModules", "Error in GetModules  [Details: " + e.Message + "]", Severity.SEVERE);
                return null;
            }
        }

        /// <summary>
        /// A failure is reported at CAUTION rather than SEVERE and yields null.
        /// </summary>
        public string GetKBSVersion()
        {
            try
            {
                return daveIop.GetKBSVersion();
            }
            catch (Exception e)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("DAVEDIPSKBSHdlr", "GetKBSVerson", "Error in GetKBSVerson [Details: " + e.Message + "]", Severity.CAUTION);
                return null;
            }
        }
        /// <summary>
        /// Returns true when every character is numeric by Char.IsNumber. "60" passes, while "-5"
        /// and "6.0" fail. An empty string passes because the loop never runs.
        /// </summary>
        private bool ValidateNum(string paraStrNum)
        {
            foreach (char c in paraStrNum)
            {
                if (!Char.IsNumber(c))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Builds the full XML description of a dialog: a Form root with name, caption and
        /// geometry, then one child element per control of a known type, written after the config
        /// overrides are applied. The raw collection goes into prevColData the first time a dialog
        /// is requested, and GetDialogState needs that entry to compare against. Anything that
        /// throws, such as a non-numeric form Left, is reported and returns null.
        /// </summary>
        public string GetDialogDef(string dlgname)
        {
            VBA.Collection coll;

            // The type table is created on first use and shared through VariableRegistry. Its
            // codes select the switch cases below, so adding a control type needs both an entry
            // here and a matching case.
            if (VariableRegistry.Lookup == null)
            {
                VariableRegistry.Lookup = new System.Collections.Hashtable(30, 0.5f);
                VariableRegistry.Lookup.Add(ControlTextBox, 0);
                VariableRegistry.Lookup.Add(ControlCmdButton, 1);
                VariableRegistry.Lookup.Add(ControlPicture, 2);
                VariableRegistry.Lookup.Add(ControlLabel, 3);
                VariableRegistry.Lookup.Add(ControlOptionButton, 4);
                VariableRegistry.Lookup.Add(ControlGroup, 5);
                VariableRegistry.Lookup.Add(ControlComboBox, 6);
                VariableRegistry.Lookup.Add(ControlCheckBox, 7);
                VariableRegistry.Lookup.Add(ControlListBox, 8);
                VariableRegistry.Lookup.Add(ControlTab, 9);
                VariableRegistry.Lookup.Add(ControlPage, 10);
                VariableRegistry.Lookup.Add(ControlHotSpt, 11);
                VariableRegistry.Lookup.Add(ControlIRTAB32, 12);
                VariableRegistry.Lookup.Add(ControlDataGrid, 13);
                VariableRegistry.Lookup.Add(ControlInOut, 14);
            }

            try
            {

                coll = daveIop.GetDialogDef(dlgname);

                // Only the first definition is stored. A later call for the same dialog leaves the
                // existing entry alone, and GetDialogState may already have replaced that entry
                // with a newer snapshot.
                if (!prevColData.ContainsKey(dlgname))
                {
                    prevColData.Add(dlgname, coll);
                }

                StringBuilder sb = new StringBuilder();
                StringWriter sw = new StringWriter(sb);
                XmlTextWriter writer = new XmlTextWriter(sw);


                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument();

                writer.WriteStartElement(DAVEDIPSKBSProject.ControlForm);
                object obj = DAVEDIPSKBSProject.FormName;

                writer.WriteAttributeString(AttributeName, (string)coll.Item(ref obj));

                obj = DAVEDIPSKBSProject.FormCaption;
                writer.WriteAttributeString(DAVEDIPSKBSProject.text, (string)coll.Item(ref obj));

                obj = DAVEDIPSKBSProject.CtrlTop;
                int winTop = 0;
                // Top is always written as 0; the collection's own Top is not read here.
                writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlTop, winTop.ToString());

                obj = DAVEDIPSKBSProject.CtrlLeft;
                // int.Parse rejects non-numeric text, which sends the whole call to the catch and
                // returns null.
                int winLeft = int.Parse((string)coll.Item(ref obj));
                writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlLeft, winLeft.ToString());

                obj = DAVEDIPSKBSProject.Ctrlheight;
                writer.WriteAttributeString(DAVEDIPSKBSProject.Ctrlheight, (string)coll.Item(ref obj));

                obj = DAVEDIPSKBSProject.CtrlWidth;
                writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlWidth, (string)coll.Item(ref obj));

                // Visible is written as "True", the bool's ToString form.
                writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlVisible, true.ToString());

                string controlType = String.Empty;
                VBA.Collection innerColl;
                // The loop stops six short of Count, so the last six items are left out of the
                // control pass. With Count 10, only items 1 to 4 are read as controls.
                for (int i = 1; i <= coll.Count() - 6; i++)
                {
                    //Indexer since Count properties starts at 1
                    object objdx = i;

                    innerColl = (VBA.Collection)coll.Item(ref objdx);
                    object subobj = DAVEDIPSKBSProject.CtrlType;


                    controlType = (string)innerColl.Item(ref subobj);
                    // A control whose type entry is null is skipped, and no overrides are applied
                    // to it.
                    if (controlType == null)
                    {
                        continue;
                    }
                    // Overrides change innerColl in place before any attribute is read, so the XML
                    // shows the config values in place of daveIop's.
                    OverRideProps(innerColl, dlgname);

                    // Lookup returns null for a type name that is not in the table. That falls
                    // into the empty null case, and nothing is written for the control.
                    switch (VariableRegistry.Lookup[controlType])
                    {
                        case null:
                            break;
                        case 0: //"TextBox":
                            writer.WriteStartElement(DAVEDIPSKBSProject.ControlTextBox);
                            SetAttributes(writer, innerColl, true);
                            obj = DAVEDIPSKBSProject.Ctrlheight;
                            // A text box taller than 50 is marked Multiline. Height "60" adds
                            // Multiline="true", while "50" or "40" does not. A Height that fails
                            // ValidateNum gets no flag.
                            if (ValidateNum((string)innerColl.Item(ref obj)))
                            {
                                int height = int.Parse((string)innerColl.Item(ref obj));
                                if (height > 50)
                                {
                                    writer.WriteAttributeString("Multiline", DAVEDIPSKBSProject.StringTrue);
                                }
                            }

                            writer.WriteEndElement();
                            break;
                        case 1: //"Button":
                            writer.WriteStartElement(DAVEDIPSKBSProject.ControlCmdButton);
                            SetAttributes(writer, innerColl, true);
                            writer.WriteEndElement();
                            break;
                        case 2: //"Picture":
                            // Picture writes its own attribute set: Image comes from ImagePath,
                            // TabIndex is fixed at 0, and there is no Text, Height or Width.
                            writer.WriteStartElement(DAVEDIPSKBSProject.ControlPicture);

                            obj = DAVEDIPSKBSProject.CtrlName;
                            writer.WriteAttributeString(AttributeName, (string)innerColl.Item(ref obj));

                            obj = DAVEDIPSKBSProject.CtrlImagePath;
                            writer.WriteAttributeString("Image", (string)innerColl.Item(ref obj));

                            obj = DAVEDIPSKBSProject.CtrlLeft;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlLeft, (string)innerColl.Item(ref obj));

                            obj = DAVEDIPSKBSProject.CtrlTop;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlTop, (string)innerColl.Item(ref obj));

                            obj = DAVEDIPSKBSProject.CtrlVisible;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlVisible, (string)innerColl.Item(ref obj));

                            obj = DAVEDIPSKBSProject.CtrlEnabled;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlEnabled, (string)innerColl.Item(ref obj));

                            obj = DAVEDIPSKBSProject.CtrlTabIndex;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlTabIndex, "0");

                            obj = DAVEDIPSKBSProject.CtrlParent;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlParent, (string)innerColl.Item(ref obj));

                            writer.WriteEndElement();
                            break;
                        case 3: //"Label":
                            writer.WriteStartElement(DAVEDIPSKBSProject.ControlLabel);
                            SetAttributes(writer, innerColl, true);

                            obj = DAVEDIPSKBSProject.CtrlBorderStyle;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlBorderStyle, (string)innerColl.Item(ref obj));

                            obj = DAVEDIPSKBSProject.CtrlFontBold;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlFontBold, (string)innerColl.Item(ref obj));

                            writer.WriteEndElement();
                            break;
                        case 4: //"OptionButton":
                            // Option buttons are written as RadioButton elements and carry their
                            // Value.
                            writer.WriteStartElement("RadioButton");
                            SetAttributes(writer, innerColl, true);

                            obj = DAVEDIPSKBSProject.CtrlValue;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlValue, (string)innerColl.Item(ref obj));

                            writer.WriteEndElement();
                            break;
                        case 5: //"GroupBox":
                            writer.WriteStartElement("GroupBox");
                            SetAttributes(writer, innerColl, true);
                            writer.WriteEndElement();
                            break;
                        case 6: //"ComboBox":
                            // ComboBox puts the control's text into a Value attribute and writes
                            // its item list as nested Options and Option elements.
                            writer.WriteStartElement("ComboBox");

                            obj = DAVEDIPSKBSProject.CtrlName;
                            writer.WriteAttributeString(AttributeName, (string)innerColl.Item(ref obj));

                            obj = DAVEDIPSKBSProject.CtrlText;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlValue, (string)innerColl.Item(ref obj));

                            obj = DAVEDIPSKBSProject.CtrlEnabled;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlEnabled, (string)innerColl.Item(ref obj));

                            obj = DAVEDIPSKBSProject.CtrlVisible;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlVisible, (string)innerColl.Item(ref obj));

                            obj = DAVEDIPSKBSProject.CtrlLeft;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlLeft, (string)innerColl.Item(ref obj));

                            obj = DAVEDIPSKBSProject.CtrlTop;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlTop, (string)innerColl.Item(ref obj));

                            obj = DAVEDIPSKBSProject.Ctrlheight;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.Ctrlheight, (string)innerColl.Item(ref obj));

                            obj = DAVEDIPSKBSProject.CtrlWidth;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlWidth, (string)innerColl.Item(ref obj));

                            obj = DAVEDIPSKBSProject.CtrlTabIndex;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlTabIndex, (string)innerColl.Item(ref obj));

                            obj = DAVEDIPSKBSProject.CtrlParent;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlParent, (string)innerColl.Item(ref obj));

                            obj = DAVEDIPSKBSProject.CtrlToolTip;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlToolTip, (string)innerColl.Item(ref obj));

                            obj = DAVEDIPSKBSProject.ctrlBringToFront;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.ctrlBringToFront, DAVEDIPSKBSProject.Nothing);

                            writer.WriteStartElement("Options");

                            obj = DAVEDIPSKBSProject.CtrlList;
                            string sListitems = (string)innerColl.Item(ref obj);

                            char[] delimitedchar = { DAVEDIPSKBSProject.ListSeperator };
                            // Splits on '~' and then drops blank pieces, so "A~~B~ " gives the
                            // options A and B.
                            string[] items = sListitems.Split(delimitedchar);
                            for (int j = 0; j < items.Length; j++)
                            {
                                if (items[j].Trim() != string.Empty)
                                {
                                    writer.WriteStartElement(DAVEDIPSKBSProject.CtrlOption);
                                    writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlValue, items[j]);
                                    writer.WriteEndElement();
                                }
                            }
                            writer.WriteEndElement();

                            writer.WriteEndElement();
                            break;
                        case 7://"CheckBox":
                            writer.WriteStartElement("CheckBox");
                            SetAttributes(writer, innerColl, true);

                            obj = DAVEDIPSKBSProject.CtrlValue;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlValue, (string)innerColl.Item(ref obj));

                            writer.WriteEndElement();
                            break;
                        case 8: //"ListBox":
                            writer.WriteStartElement(DAVEDIPSKBSProject.ControlListBox);
                            // Passing false leaves out the Text attribute. ListBox, IRTAB32,
                            // DataGrid and InOut are all written without it.
                            SetAttributes(writer, innerColl, false);
                            writer.WriteEndElement();
                            break;
                        case 9: //"TabControl":
                            writer.WriteStartElement(DAVEDIPSKBSProject.ControlTab);
                            obj = DAVEDIPSKBSProject.CtrlName;
                            writer.WriteAttributeString(AttributeName, (string)innerColl.Item(ref obj));

                            obj = DAVEDIPSKBSProject.CtrlEnabled;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlEnabled, (string)innerColl.Item(ref obj));

                            obj = DAVEDIPSKBSProject.CtrlVisible;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlVisible, (string)innerColl.Item(ref obj));

                            obj = DAVEDIPSKBSProject.CtrlLeft;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlLeft, (string)innerColl.Item(ref obj));

                            obj = DAVEDIPSKBSProject.CtrlTop;
                            // A TabControl's Top is the fixed TabTopCorrection, 33, not the
                            // control's own value.
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlTop, DAVEDIPSKBSProject.TabTopCorrection.ToString());

                            obj = DAVEDIPSKBSProject.Ctrlheight;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.Ctrlheight, (string)innerColl.Item(ref obj));

                            obj = DAVEDIPSKBSProject.CtrlWidth;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlWidth, (string)innerColl.Item(ref obj));

                            obj = DAVEDIPSKBSProject.CtrlTabIndex;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlTabIndex, (string)innerColl.Item(ref obj));

                            obj = DAVEDIPSKBSProject.CtrlParent;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlParent, (string)innerColl.Item(ref obj));

                            obj = DAVEDIPSKBSProject.CtrlToolTip;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlToolTip, (string)innerColl.Item(ref obj));

                            writer.WriteEndElement();
                            break;
                        case 10: //"TabPage":
                            writer.WriteStartElement("TabPage");
                            SetAttributes(writer, innerColl, true);
                            writer.WriteEndElement();
                            break;
                        case 11: //"HotSpot":
                            // HotSpot elements are always written with Visible="false" and
                            // TabIndex 0, whatever the collection holds for those keys.
                            writer.WriteStartElement(DAVEDIPSKBSProject.ControlHotSpt);

                            obj = DAVEDIPSKBSProject.CtrlName;
                            writer.WriteAttributeString(AttributeName, (string)innerColl.Item(ref obj));

                            obj = DAVEDIPSKBSProject.CtrlLeft;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlLeft, (string)innerColl.Item(ref obj));

                            obj = DAVEDIPSKBSProject.CtrlTop;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlTop, (string)innerColl.Item(ref obj));

                            obj = DAVEDIPSKBSProject.Ctrlheight;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.Ctrlheight, (string)innerColl.Item(ref obj));

                            obj = DAVEDIPSKBSProject.CtrlWidth;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlWidth, (string)innerColl.Item(ref obj));

                            obj = DAVEDIPSKBSProject.CtrlTabIndex;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlTabIndex, "0");

                            obj = DAVEDIPSKBSProject.CtrlParent;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlParent, (string)innerColl.Item(ref obj));

                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlVisible, DAVEDIPSKBSProject.StringFalse);

                            obj = DAVEDIPSKBSProject.CtrlEnabled;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlEnabled, (string)innerColl.Item(ref obj));

                            writer.WriteEndElement();
                            break;
                        case 12: //"IRTAB":
                            writer.WriteStartElement(DAVEDIPSKBSProject.ControlIRTAB32);
                            SetAttributes(writer, innerColl, false);

                            obj = DAVEDIPSKBSProject.CtrlValue;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlValue, (string)innerColl.Item(ref obj));

                            // ValueField and Event are written from constants: Data and Changed
                            // here, and Data and InOutChanged for InOut.
                            writer.WriteAttributeString(DAVEDIPSKBSProject.ctrlValueField, DAVEDIPSKBSProject.IRTABPropName);
                            writer.WriteAttributeString("Event", DAVEDIPSKBSProject.IRTAB32Event);
                            writer.WriteEndElement();
                            break;
                        case 13: //"DataGrid":
                            writer.WriteStartElement(DAVEDIPSKBSProject.ControlDataGrid);
                            SetAttributes(writer, innerColl, false);

                            obj = DAVEDIPSKBSProject.CtrlValue;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlValue, (string)innerColl.Item(ref obj));

                            writer.WriteEndElement();
                            break;
                        case 14: //"InOutTab":

                            writer.WriteStartElement(DAVEDIPSKBSProject.ControlInOut);
                            SetAttributes(writer, innerColl, false);
                            writer.WriteAttributeString(DAVEDIPSKBSProject.ctrlValueField, DAVEDIPSKBSProject.InOutPropName);
                            writer.WriteAttributeString("Event", DAVEDIPSKBSProject.InOutEvent);
                            obj = DAVEDIPSKBSProject.InOutPropName;
                            // The InOut data is read under the key Data and written under the same
                            // attribute name.
                            writer.WriteAttributeString(DAVEDIPSKBSProject.InOutPropName, (string)innerColl.Item(ref obj));
                            writer.WriteEndElement();
                            break;
                    }
                }
                // Closes the Form root opened above. Each control element was already closed
                // inside its own case.
                writer.WriteEndElement();

                return sb.ToString();
            }
            catch (Exception e)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError(
                 "DAVEDIPSKBSHdlr", "GetDialogDef",
                 "Error in GetDialogDef " + dlgname + " [Details: " + e.Message + "]", Severity.SEVERE);
                return null;

            }
        }
        /// <summary>
        /// Reports a change when the lengths differ or when the trimmed texts differ. "abc" against
        /// "abd" is a change. "ab " against " ab" has equal length and equal trimmed text, so it is
        /// not. Both strings must be non-null because Length is read first.
        /// </summary>
        private bool CheckUpdated(string cur, string prev)
        {
            if (cur.Length != prev.Length)
            {
                return true;
            }
            if (cur.Trim() != prev.Trim())
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Compares one control's current collection with its previous snapshot and writes a
        /// Control element only when something differs; the element carries Name plus just the
        /// changed attributes. Text, Left, Top, Height, Width, Enabled, Visible and ToolTip are
        /// always compared. Value is compared only for option buttons and check boxes, and the item
        /// list only for combo and list boxes. For example, Left going from "10" to "12" with
        /// nothing else changed writes a Control with Name and Left="12".
        /// </summary>
        private void SetAttributesGDS(XmlTextWriter writer, VBA.Collection ctrl, VBA.Collection prevctrl, string ctrlType)
        {
            // All flags start false, and a flag that is not compared for this control type stays
            // false.
            bool rtn = false;

            bool bText = rtn, bleft = rtn, bTop = rtn, bheight = rtn, bWidth = rtn,
                bEnabled = rtn, bVisible = rtn, bToolTip = rtn, bVal = rtn, bList = rtn;

            object obj = DAVEDIPSKBSProject.CtrlText;
            bText = CheckUpdated((string)ctrl.Item(ref obj), (string)prevctrl.Item(ref obj));

            obj = DAVEDIPSKBSProject.CtrlLeft;
            bleft = CheckUpdated((string)ctrl.Item(ref obj), (string)prevctrl.Item(ref obj));

            obj = DAVEDIPSKBSProject.CtrlTop;
            bTop = CheckUpdated((string)ctrl.Item(ref obj), (string)prevctrl.Item(ref obj));

            obj = DAVEDIPSKBSProject.Ctrlheight;
            bheight = CheckUpdated((string)ctrl.Item(ref obj), (string)prevctrl.Item(ref obj));

            obj = DAVEDIPSKBSProject.CtrlWidth;
            bWidth = CheckUpdated((string)ctrl.Item(ref obj), (string)prevctrl.Item(ref obj));

            obj = DAVEDIPSKBSProject.CtrlEnabled;
            bEnabled = CheckUpdated((string)ctrl.Item(ref obj), (string)prevctrl.Item(ref obj));

            obj = DAVEDIPSKBSProject.CtrlVisible;
            bVisible = CheckUpdated((string)ctrl.Item(ref obj), (string)prevctrl.Item(ref obj));

            obj = DAVEDIPSKBSProject.CtrlToolTip;
            bToolTip = CheckUpdated((string)ctrl.Item(ref obj), (string)prevctrl.Item(ref obj));

            if (ctrlType == DAVEDIPSKBSProject.ControlOptionButton || ctrlType == DAVEDIPSKBSProject.ControlCheckBox)
            {
                obj = DAVEDIPSKBSProject.CtrlValue;
                bVal = CheckUpdated((string)ctrl.Item(ref obj), (string)prevctrl.Item(ref obj));
            }
            // Uses the same test as CheckUpdated: a change in length or in trimmed text marks the
            // list as changed.
            if (ctrlType == DAVEDIPSKBSProject.ControlComboBox || ctrlType == DAVEDIPSKBSProject.ControlListBox)
            {
                obj = DAVEDIPSKBSProject.CtrlList;
                string strNewItem = (string)ctrl.Item(ref obj);
                string strOldItem = (string)prevctrl.Item(ref obj);

                if (strOldItem.Length != strNewItem.Length)
                {
                    bList = true;
                }
                else if (strOldItem.Trim() != strNewItem.Trim())
                {
                    bList = true;
                }
            }
            if ((bText || bleft || bTop || bheight || bWidth || bEnabled || bVisible || bToolTip || bVal || bList))
            {
                writer.WriteStartElement(DAVEDIPSKBSProject.ContrlElement);
                obj = DAVEDIPSKBSProject.CtrlName;
                writer.WriteAttributeString(AttributeName, (string)ctrl.Item(ref obj));
                if (bText)
                {
                    // A changed combo box text is written as Value, matching how GetDialogDef
                    // writes combo boxes.
                    if (ctrlType == DAVEDIPSKBSProject.ControlComboBox)
                    {
                        obj = DAVEDIPSKBSProject.CtrlText;
                        writer.WriteAttributeString(CtrlValue, (string)ctrl.Item(ref obj));
                    }
                    else
                    {
                        obj = DAVEDIPSKBSProject.CtrlText;
                        writer.WriteAttributeString(DAVEDIPSKBSProject.text, (string)ctrl.Item(ref obj));
                    }
                }
                if (bVal)
                {
                    obj = DAVEDIPSKBSProject.CtrlValue;
                    writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlValue, (string)ctrl.Item(ref obj));
                }
                if (bleft)
                {
                    obj = DAVEDIPSKBSProject.CtrlLeft;
                    writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlLeft, (string)ctrl.Item(ref obj));
                }
                if (bTop)
                {
                    obj = DAVEDIPSKBSProject.CtrlTop;
                    writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlTop, (string)ctrl.Item(ref obj));
                }
                if (bheight)
                {
                    obj = DAVEDIPSKBSProject.Ctrlheight;
                    writer.WriteAttributeString(DAVEDIPSKBSProject.Ctrlheight, (string)ctrl.Item(ref obj));
                }
                if (bWidth)
                {
                    obj = DAVEDIPSKBSProject.CtrlWidth;
                    writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlWidth, (string)ctrl.Item(ref obj));
                }
                if (bVisible)
                {
                    obj = DAVEDIPSKBSProject.CtrlVisible;
                    writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlVisible, (string)ctrl.Item(ref obj));
                }
                if (bEnabled)
                {
                    obj = DAVEDIPSKBSProject.CtrlEnabled;
                    writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlEnabled, (string)ctrl.Item(ref obj));
                }
                if (bToolTip)
                {
                    obj = DAVEDIPSKBSProject.CtrlToolTip;
                    writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlToolTip, (string)ctrl.Item(ref obj));
                }
                // A list change resends the whole list, with blank items dropped, not only the
                // items that changed.
                if (bList)
                {
                    obj = DAVEDIPSKBSProject.CtrlList;
                    string sListitems = (string)ctrl.Item(ref obj);

                    char[] delimitedchar = { DAVEDIPSKBSProject.ListSeperator };
                    string[] items = sListitems.Split(delimitedchar);
                    writer.WriteStartElement("Options");
                    for (int j = 0; j < items.Length; j++)
                    {
                        if (items[j].Trim() != string.Empty)
                        {
                            writer.WriteStartElement(DAVEDIPSKBSProject.CtrlOption);
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlValue, items[j]);
                            writer.WriteEndElement();
                        }
                    }
                    writer.WriteEndElement();

                }
                writer.WriteEndElement();

            }

        }
        /// <summary>
        /// Applies config overrides to one control. For each ControlInfo whose dlgName and name
        /// both match, every stored property replaces the collection entry that has the same key.
        /// The entry is removed and then re-added with the new value before position 2, so lookup
        /// by key still works but the item's position in the collection changes.
        /// </summary>
        private void OverRideProps(VBA.Collection paraCtrl, string paraDlgName)
        {
            // Before and After cannot both be given, so After is left out.
            object obj = System.Reflection.Missing.Value;
            // The Before position used when each replaced entry is re-added.
            object prop = 2;

            for (int i = 0; i < CntlInfoArray.Count; i++)
            {
                ControlInfo cntInfo = (ControlInfo)CntlInfoArray[i];
                object obj1 = DAVEDIPSKBSProject.CtrlName;
                string ctrlname = ((string)paraCtrl.Item(ref obj1));
                // Both the dialog name and the control name must match exactly, using
                // case-sensitive ==. When several entries match, they are applied in list order,
                // so the later one wins for a shared key.
                if ((cntInfo.dlgName == paraDlgName) && (cntInfo.name == ctrlname))
                {

                    foreach (string propName in cntInfo.properties.Keys)
                    {
                        obj1 = propName;
                        Object objPropValue = cntInfo.properties[propName];
                        // The old entry is removed first because the key is reused, and a VBA
                        // collection refuses a duplicate key on Add.
                        paraCtrl.Remove(ref obj1);
                        paraCtrl.Add(ref objPropValue, ref obj1, ref prop, ref obj);
                    }
                }
            }
        }

        /// <summary>
        /// Returns XML that holds only what changed in a dialog since the snapshot in prevColData,
        /// then stores the new collection as the next snapshot. GetDialogDef must have run for the
        /// dialog first; without its entry prevColl is null, the first comparison throws, and the
        /// call reports the error and returns null. The form's Name is always written, while
        /// caption, Left, Height and Width are written only when they changed.
        /// </summary>
        public string GetDialogState(string dlgname)
        {
            // This table numbers the types differently from Lookup and leaves out Picture and
            // HotSpot, so those controls produce nothing here.
            if (VariableRegistry.Tables == null)
            {
                VariableRegistry.Tables = new System.Collections.Hashtable(26, 0.5f);
                VariableRegistry.Tables.Add(ControlTextBox, 0);
                VariableRegistry.Tables.Add(ControlCmdButton, 1);
                VariableRegistry.Tables.Add(ControlLabel, 2);
                VariableRegistry.Tables.Add(ControlOptionButton, 3);
                VariableRegistry.Tables.Add(ControlGroup, 4);
                VariableRegistry.Tables.Add(ControlComboBox, 5);
                VariableRegistry.Tables.Add(ControlCheckBox, 6);
                VariableRegistry.Tables.Add(ControlListBox, 7);
                VariableRegistry.Tables.Add(ControlTab, 8);
                VariableRegistry.Tables.Add(ControlPage, 9);
                VariableRegistry.Tables.Add(ControlIRTAB32, 10);
                VariableRegistry.Tables.Add(ControlDataGrid, 11);
                VariableRegistry.Tables.Add(ControlInOut, 12);
            }

            VBA.Collection coll;
            VBA.Collection prevColl;
            VBA.Collection innerColl;
            VBA.Collection innerprevColl;
            object obj;
            object ppObj;
            string controlType;

            try
            {
                // Asks daveIop for the dialog's current state, which is compared with the stored
                // snapshot below.
                coll = daveIop.GetDialogState(dlgname);
                prevColl = (VBA.Collection)prevColData[dlgname];

                StringBuilder sb = new StringBuilder();
                StringWriter sw = new StringWriter(sb);
                XmlTextWriter writer = new XmlTextWriter(sw);


                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument();

                writer.WriteStartElement(DAVEDIPSKBSProject.ControlForm);
                ppObj = DAVEDIPSKBSProject.FormName;

                writer.WriteAttributeString(AttributeName, (string)coll.Item(ref ppObj));

                ppObj = DAVEDIPSKBSProject.FormCaption;

                // The caption is read under FormCaption and written as the Text attribute, as in
                // GetDialogDef.
                if (CheckUpdated((string)coll.Item(ref ppObj), (string)prevColl.Item(ref ppObj)))
                {
                    writer.WriteAttributeString(DAVEDIPSKBSProject.text, (string)coll.Item(ref ppObj));
                }

                ppObj = DAVEDIPSKBSProject.CtrlLeft;

                if (CheckUpdated((string)coll.Item(ref ppObj), (string)prevColl.Item(ref ppObj)))
                {

                    // As in GetDialogDef, a non-numeric Left throws and the call returns null.
                    int winLeft = int.Parse((string)coll.Item(ref ppObj));
                    writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlLeft, winLeft.ToString());
                }

                ppObj = DAVEDIPSKBSProject.Ctrlheight;

                if (CheckUpdated((string)coll.Item(ref ppObj), (string)prevColl.Item(ref ppObj)))
                {
                    writer.WriteAttributeString(DAVEDIPSKBSProject.Ctrlheight, (string)coll.Item(ref ppObj));
                }

                ppObj = DAVEDIPSKBSProject.CtrlWidth;
                if (CheckUpdated((string)coll.Item(ref ppObj), (string)prevColl.Item(ref ppObj)))
                {
                    writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlWidth, (string)coll.Item(ref ppObj));
                }

                controlType = String.Empty;

                for (int i = 1; i <= coll.Count() - 6; i++)
                {
                    //Indexer since Count properties starts at 1
                    obj = i;

                    // Controls are matched to the snapshot by position i, so the comparison holds
                    // only while daveIop returns the controls in the same order as before.
                    innerColl = (VBA.Collection)coll.Item(ref obj);
                    //get previous state
                    innerprevColl = (VBA.Collection)prevColl.Item(ref obj);
                    ppObj = DAVEDIPSKBSProject.CtrlType;

                    controlType = (string)innerColl.Item(ref ppObj);
                    if (controlType == null)
                    {
                        continue;
                    }
                    // Overrides are applied to the new collection before it is compared, just as
                    // GetDialogDef applies them before writing.
                    OverRideProps(innerColl, dlgname);

                    switch (VariableRegistry.Tables[controlType])
                    {
                        case null:
                            break;
                        case 0: //"TextBox":
                            SetAttributesGDS(writer, innerColl, innerprevColl, DAVEDIPSKBSProject.ControlTextBox);
                            break;
                        case 1: //"Button":
                            SetAttributesGDS(writer, innerColl, innerprevColl, DAVEDIPSKBSProject.ControlCmdButton);
                            break;
                        case 2: //"Label":
                            SetAttributesGDS(writer, innerColl, innerprevColl, DAVEDIPSKBSProject.ControlLabel);
                            break;
                        case 3: //"OptionButton":
                            SetAttributesGDS(writer, innerColl, innerprevColl, DAVEDIPSKBSProject.ControlOptionButton);
                            break;
                        case 4: //"GroupBox":
                            SetAttributesGDS(writer, innerColl, innerprevColl, DAVEDIPSKBSProject.ControlGroup);
                            break;
                        case 5: //"ComboBox":
                            SetAttributesGDS(writer, innerColl, innerprevColl, DAVEDIPSKBSProject.ControlComboBox);
                            break;
                        case 6: //"CheckBox":
                            SetAttributesGDS(writer, innerColl, innerprevColl, DAVEDIPSKBSProject.ControlCheckBox);
                            break;
                        case 7: //"ListBox":
                            SetAttributesGDS(writer, innerColl, innerprevColl, DAVEDIPSKBSProject.ControlListBox);
                            break;
                        case 8: //"TabControl":
                            SetAttributesGDS(writer, innerColl, innerprevColl, DAVEDIPSKBSProject.ControlTab);
                            break;
                        case 9: //"TabPage":
                            SetAttributesGDS(writer, innerColl, innerprevColl, DAVEDIPSKBSProject.ControlPage);
                            break;
                        case 10: //IRTAB32
                            ppObj = DAVEDIPSKBSProject.IRTDataChged;
                            // IRTAB32 controls are reported only when their IRTDataChged entry
                            // equals "true" in any letter case. They are not compared with the
                            // snapshot.
                            if (string.Compare((string)innerColl.Item(ref ppObj), DAVEDIPSKBSProject.StringTrue, true) != 0)
                            {
                                break;
                            }
                            writer.WriteStartElement(DAVEDIPSKBSProject.ContrlElement);

                            ppObj = DAVEDIPSKBSProject.CtrlName;
                            writer.WriteAttributeString(AttributeName, (string)innerColl.Item(ref ppObj));

                            ppObj = DAVEDIPSKBSProject.CtrlValue;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlValue, (string)innerColl.Item(ref ppObj));
                            writer.WriteEndElement();
                            break;
                        case 11: //DataGrid
                            // DataGrid controls are written in full on every call, whether they
                            // changed or not.
                            writer.WriteStartElement(DAVEDIPSKBSProject.ContrlElement);

                            ppObj = DAVEDIPSKBSProject.CtrlName;
                            writer.WriteAttributeString(AttributeName, (string)innerColl.Item(ref ppObj));

                            ppObj = DAVEDIPSKBSProject.CtrlValue;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlValue, (string)innerColl.Item(ref ppObj));

                            ppObj = DAVEDIPSKBSProject.CtrlLeft;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlLeft, (string)innerColl.Item(ref ppObj));

                            ppObj = DAVEDIPSKBSProject.CtrlTop;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlTop, (string)innerColl.Item(ref ppObj));

                            ppObj = DAVEDIPSKBSProject.Ctrlheight;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.Ctrlheight, (string)innerColl.Item(ref ppObj));

                            ppObj = DAVEDIPSKBSProject.CtrlWidth;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlWidth, (string)innerColl.Item(ref ppObj));

                            ppObj = DAVEDIPSKBSProject.CtrlVisible;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlVisible, (string)innerColl.Item(ref ppObj));

                            ppObj = DAVEDIPSKBSProject.CtrlEnabled;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlEnabled, (string)innerColl.Item(ref ppObj));

                            ppObj = DAVEDIPSKBSProject.CtrlToolTip;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlToolTip, (string)innerColl.Item(ref ppObj));


                            writer.WriteEndElement();
                            break;
                        case 12: //IRTAB.InOut
                            // InOut controls are also written in full on every call, with the Data
                            // value added after the common attributes.
                            writer.WriteStartElement(DAVEDIPSKBSProject.ContrlElement);
                            SetAttributes(writer, innerColl, false);
                            ppObj = DAVEDIPSKBSProject.InOutPropName;
                            writer.WriteAttributeString(DAVEDIPSKBSProject.InOutPropName, (string)innerColl.Item(ref ppObj));
                            writer.WriteEndElement();
                            break;
                    }
                }

                writer.WriteEndElement();

                // Stored only when the XML was built without error. A failed call keeps the older
                // snapshot for the next comparison.
                prevColData[dlgname] = coll;

                return sb.ToString();
            }

            catch (Exception e)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError(
                 "DAVEDIPSKBSHdlr", "GetDialogState",
                 "Error in GetDialogState " + dlgname + " [Details: " + e.Message + "]", Severity.SEVERE);
                return null;

            }
        }
        /// <summary>
        /// Works in two steps. A plain menu name gets a one-item Info menu whose Command is "Popup
        /// SubMenu_" followed by that name. Asking for that SubMenu_ name then returns the entries
        /// of the Info collection from daveIop.GetMenuDef. For example, "Timer" gives Command
        /// "Popup SubMenu_Timer", and a later request for "SubMenu_Timer" asks daveIop for "Timer".
        /// </summary>
        public string GetMenuDef(string dlgname, string menuname)
        {
            try
            {
                if (menuname.ToUpper() == DAVEDIPSKBSProject.STARTUP_MCU_BITMAP)
                {
                    return null;
                }
                StringBuilder sb = new StringBuilder();
                StringWriter sw = new StringWriter(sb);
                XmlTextWriter writer = new XmlTextWriter(sw);

                writer.Formatting = Formatting.Indented;

                if (menuname.StartsWith("SubMenu_"))
                {
                    object obj;
                    VBA.Collection col, info;
                    // Replace removes every occurrence of "SubMenu_", not only the leading one.
                    col = daveIop.GetMenuDef(menuname.Replace("SubMenu_", ""));
                    obj = "Info";
                    info = (VBA.Collection)col.Item(ref obj);
                    writer.WriteStartDocument();
                    writer.WriteStartElement("Menu");
                    writer.WriteAttributeString("Name", "SubMenu_Info");
                    // Captions are read by the keys SubMenu0 up to SubMenu(Count-1) and the items
                    // are named Menu0, Menu1 and so on. With three entries, the keys are SubMenu0,
                    // SubMenu1 and SubMenu2.
                    for (int i = 0; i < info.Count(); i++)
                    {
                        writer.WriteStartElement("MenuItem");
                        writer.WriteAttributeString("Name", "Menu" + i.ToString());
                        obj = "SubMenu" + i.ToString();
                        writer.WriteAttributeString("Caption", (string)info.Item(ref obj));
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                    return sb.ToString();
                }
                writer.WriteStartDocument();
                writer.WriteStartElement("Menu");
                writer.WriteAttributeString("Name", "Info");

                writer.WriteStartElement("MenuItem");
                writer.WriteAttributeString("Name", "Menu");
                writer.WriteAttributeString("Caption", "Info");
                // This command is how the next request, for the SubMenu_ name, is reached.
                writer.WriteAttributeString("Command", "Popup SubMenu_" + menuname);
                writer.WriteEndElement();

                writer.WriteEndElement();
                return sb.ToString();


            }
            catch (Exception e)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError(
                 "DAVEDIPSKBSHdlr", "GetMenuDef",
                 "Error in GetMenuDef " + menuname + " [Details: " + e.Message + "]", Severity.SEVERE);
                return null;
            }
        }
        /// <summary>
        /// Runs daveIop's generator and returns SUCCESS together with the full paths of the
        /// generated .c and .h files, chosen by extension in any letter case; other files are left
        /// out. On any exception, the result carries FAILURE and the exception message instead.
        /// </summary>
        public GenRetValue Generate(string outpath)
        {
            GenRetValue genOut = new GenRetValue();

            try
            {
                VBA.Collection col;
                string fileName = string.Empty;
                string strExtension = string.Empty;
                Object key = null;
                genOut.retVal = RetStatus.SUCCESS;
                genOut.outputList = new System.Collections.ArrayList();
                col = daveIop.Generate(outpath);
                // The result collection is read by the string keys "0" to "Count-1", not by
                // 1-based index.
                for (int i = 0; i < col.Count(); i++)
                {
                    key = i.ToString();
                    fileName = (string)col.Item(ref key);
                    strExtension = Path.GetExtension(fileName);
                    if (strExtension.ToUpper() == ".C" || strExtension.ToUpper() == ".H")
                    {
                        // The path is outpath followed directly by the file name, with no separator
                        // added, so outpath must end with one: "gen\" + "main.c" gives "gen\main.c".
                        genOut.outputList.Add(outpath + fileName);
                    }
                }
                return genOut;
            }
            catch (Exception e)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("DAVEDIPSKBSHdlr", "Generate", "Error in Generating code [Details: " + e.Message + "]", Severity.SEVERE);
                genOut.retVal = RetStatus.FAILURE;
                genOut.errMessage = "DAVEDIPSKBSHdlr:Error in Generating code [Details: " + e.Message + "]";
                return genOut;
            }
        }

        public string SendEvent(string source, string controlName, string eventName, object valueobj)
        {
            try
            {
                // When daveIop is null, for example after Close, nothing is sent and null is
                // returned.
                if (daveIop != null)
                {
                    // Booleans become "True" or "False", and other values use ToString. A null
                    // valueobj throws and ends in the catch, which returns null.
                    if (valueobj is bool)
                    {
                        if ((bool)valueobj)
                        {
                            valueobj = "True";
                        }
                        else
                        {
                            valueobj = "False";
                        }
                    }
                    // The string daveIop returns is handed straight back to the caller.
                    return daveIop.SendEvent(source, controlName, eventName, valueobj.ToString());
                }
                return null;
            }
            catch (Exception e)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("DAVEDIPSKBSHdlr", "SendEvent", "Error in SendEvent  [Details: " + e.Message + "]", Severity.SEVERE);
                return null;
            }
        }

        /// <summary>
        /// Returns null on every call.
        /// </summary>
        public string GetStatus()
        {
            return null;
        }

        /// <summary>
        /// Always reports true.
        /// </summary>
        public bool IsInternalGenPresent()
        {
            return true;
        }

        public void SetDebugMode(bool bFlag)
        { }

        /// <summary>
        /// Writes, in a fixed order, the attribute set shared by most controls: Name, Text when
        /// txtwrite is true, Enabled, Visible, Left, Top, Height, Width, TabIndex, Parent and
        /// ToolTip from the collection, then BringToFront as "Nothing". The writer must be inside
        /// an open element, and callers may add more attributes before closing it.
        /// </summary>
        private void SetAttributes(XmlTextWriter writer, VBA.Collection ctrl, bool txtwrite)
        {
            object obj = DAVEDIPSKBSProject.CtrlName;

            writer.WriteAttributeString(AttributeName, (string)ctrl.Item(ref obj));

            if (txtwrite)
            {
                obj = DAVEDIPSKBSProject.CtrlText;
                writer.WriteAttributeString(DAVEDIPSKBSProject.text, (string)ctrl.Item(ref obj));
            }

            obj = DAVEDIPSKBSProject.CtrlEnabled;
            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlEnabled, (string)ctrl.Item(ref obj));

            obj = DAVEDIPSKBSProject.CtrlVisible;
            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlVisible, (string)ctrl.Item(ref obj));

            obj = DAVEDIPSKBSProject.CtrlLeft;
            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlLeft, (string)ctrl.Item(ref obj));

            obj = DAVEDIPSKBSProject.CtrlTop;
            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlTop, (string)ctrl.Item(ref obj));

            obj = DAVEDIPSKBSProject.Ctrlheight;
            writer.WriteAttributeString(DAVEDIPSKBSProject.Ctrlheight, (string)ctrl.Item(ref obj));

            obj = DAVEDIPSKBSProject.CtrlWidth;
            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlWidth, (string)ctrl.Item(ref obj));

            obj = DAVEDIPSKBSProject.CtrlTabIndex;
            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlTabIndex, (string)ctrl.Item(ref obj));

            obj = DAVEDIPSKBSProject.CtrlParent;
            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlParent, (string)ctrl.Item(ref obj));

            obj = DAVEDIPSKBSProject.CtrlToolTip;
            writer.WriteAttributeString(DAVEDIPSKBSProject.CtrlToolTip, (string)ctrl.Item(ref obj));

            obj = DAVEDIPSKBSProject.ctrlBringToFront;

            writer.WriteAttributeString(DAVEDIPSKBSProject.ctrlBringToFront, DAVEDIPSKBSProject.Nothing);
        }
        #endregion

        /// <summary>
        /// Groups daveIop's configuration rows by form. Each row holds a variable name, value,
        /// default, form name, variable description and form description in columns 0 to 5, and
        /// rows with a null form column are skipped. The first row for a form creates its
        /// ConfigElem, and later rows reuse it through formHash and varHash. Every variable is
        /// marked "RO" with format "X". For example, rows for forms F, G, F give the children F
        /// with two variables and G with one, in first-seen order.
        /// </summary>
        public ConfigElem GetConfigData(string moduleName)
        {
            try
            {
                Hashtable formHash = new Hashtable();
                Hashtable varHash = new Hashtable();
                ConfigElem cfgElem = new ConfigElem();
                cfgElem.name = product;

                ConfigElem formElem = null;
                Array records = daveIop.GetConfigData();
                ArrayList lstVar = null;
                ArrayList formVarList = new ArrayList();
                for (long i = 0; i < records.GetLength(0); i++)
                {
                    ConfigVar cvar = new ConfigVar();

                    // Column 3 holds the form name and is the grouping key; a row without it is
                    // not added anywhere.
                    if (records.GetValue(i, 3) != null)
                    {
                        if (!formHash.ContainsKey((string)records.GetValue(i, 3)))
                        {
                            formElem = new ConfigElem();
                            formVarList.Add(formElem);
                            lstVar = new ArrayList();
                            formElem.name = (string)records.GetValue(i, 3);
                            formElem.description = (string)records.GetValue(i, 5);
                            formHash.Add((string)records.GetValue(i, 3), formElem);
                            varHash.Add((string)records.GetValue(i, 3), lstVar);
                        }
                        else
                        {
                            formElem = (ConfigElem)formHash[(string)records.GetValue(i, 3)];
                            lstVar = (ArrayList)varHash[(string)records.GetValue(i, 3)];
                        }
                        cvar.name = (string)records.GetValue(i, 0);
                        cvar.val = (string)records.GetValue(i, 1);
                        cvar.defval = (string)records.GetValue(i, 2);
                        cvar.description = (string)records.GetValue(i, 4);
                        cvar.flags = "RO";
                        cvar.format = "X";

                        lstVar.Add(cvar);

                        // The arrays are rebuilt from the lists after every row, so vartable and
                        // children are current once the loop ends.
                        formElem.vartable = (ConfigVar[])lstVar.ToArray(typeof(ConfigVar));

                        cfgElem.children = (ConfigElem[])formVarList.ToArray(typeof(ConfigElem));
                    }
                }
                return cfgElem;

            }
            catch (Exception e)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError(
                "DAVEDIPSKBSHdlr", "GetConfigData",
                "Error in GetConfigData [Details: " + e.Message + "]", Severity.SEVERE);
                return null;
            }
        }
        /// <summary>
        /// Writes a value through daveIop. A name found in vMap is expanded to its mapped variable
        /// names, which are passed together as one string array with the value; any other name is
        /// passed as it is. For example, G mapped to a and b sends ["a","b"]. Booleans become
        /// "True" or "False" first. A failure is reported and returned as an Error Validation with
        /// the exception message; otherwise the result is Ok with "Success".
        /// </summary>
        public Validation PutVar(string varname, object val)
        {

            Validation v = new Validation();
            v.code = Validation.ValidationCode.Ok;
            v.message = "Success";
            try
            {
                if (val is bool)
                {
                    if ((bool)val)
                    {
                        val = "True";
                    }
                    else
                    {
                        val = "False";
                    }
                }

                if (vMap.ContainsKey(varname))
                {
                    VarMap varmap = (VarMap)vMap[varname];

                    // Copies the ArrayList into a typed string array, since daveIop receives the
                    // whole list in one call.
                    Array arrTemp = Array.CreateInstance(typeof(string), varmap.dvarList.Count);
                    for (int i = 0; i < varmap.dvarList.Count; i++)
                    {
                        arrTemp.SetValue(varmap.dvarList[i], i);
                    }
                    daveIop.PutVar(arrTemp, val);
                }
                else
                {
                    daveIop.PutVar(varname, val);
                }

                return v;
            }
            catch (Exception e)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError(
                 "DAVEDIPSKBSHdlr", "PutVar",
                 "Error in PutVar " + varname + "  [Details: " + e.Message + "]", Severity.SEVERE);
                v.code = Validation.ValidationCode.Error;
                v.message = e.Message;
                return v;
            }
        }

        /// <summary>
        /// Returns product for PRODUCTNAME without asking daveIop. For any other name, the type
        /// entry of daveIop's collection decides the result. IRTAB32 gives a Hashtable with the
        /// GridArrayCosnt and ListArrayConst items, DataGrid gives the GridArray item,
        /// ProjectDataVar gives the string stored under the variable's own name, and any other type
        /// gives null. An exception is reported and also yields null.
        /// </summary>
        public object GetVar(string varname)
        {
            try
            {
                if (varname == PRODUCTNAME)
                {
                    return product;
                }
                VBA.Collection coll = daveIop.GetVar(varname);
                object objType = DAVEDIPSKBSProject.CtrlType;
                string varType = (string)coll.Item(ref objType);
                if (varType == DAVEDIPSKBSProject.ControlIRTAB32)
                {
                    if (coll.Count() > 0)
                    {
                        Hashtable irtAB = new Hashtable();
                        objType = "GridArrayCosnt";
                        irtAB.Add("GridArrayCosnt", coll.Item(ref objType));

                        objType = "ListArrayConst";
                        irtAB.Add("ListArrayConst", coll.Item(ref objType));

                        return irtAB;
                    }
                }
                else if (varType == DAVEDIPSKBSProject.ControlDataGrid)
                {
                    objType = "GridArray";
                    return coll.Item(ref objType);
                }
                else if (varType == "ProjectDataVar")
                {
                    objType = varname;
                    return (string)coll.Item(ref objType);
                }
                return null;
            }

            catch (Exception e)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError(
               "DAVEDIPSKBSHdlr", "GetVar: " + varname,
               "Error in GetVar [Details: " + e.Message + "]", Severity.SEVERE);

                return null;
            }
        }

        /// <summary>
        /// Returns true without renaming anything; projectPath stays the same.
        /// </summary>
        public bool Rename(string projname)
        {
            return true;
        }

        /// <summary>
        /// Keeps one handler per variable name and asks daveIop to report the variable only on its
        /// first registration. A second registration for the same name is reported at CAUTION, and
        /// the first handler stays in place.
        /// </summary>
        public void RegVarChangedHdlr(string varname, VarChangedHdlr hdlr)
        {
            if (!glbOutVar.ContainsKey(varname))
            {
                glbOutVar.Add(varname, hdlr);
                // From here on, daveIop raises VarChanged for this name, and daveIop_VarChanged
                // routes it to hdlr.
                daveIop.RegVarChangedHdlr(varname);
            }
            else
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("DAVEDIPSKBSHdlr", "RegVarChangedHdlr",
                    "Error in RegVarChangedHdlr [Duplicate Global Variable name " + varname + "]", Severity.CAUTION);
            }
        }

        /// <summary>
        /// Reads every Control element of the config file into a ControlInfo. Name and DlgName
        /// select the control, and every other attribute becomes an override in its properties
        /// table. For example, &lt;Control Name="b1" DlgName="D" Text="Go"/&gt; replaces the text
        /// entry of b1 in dialog D. name and dlgName are not reset between elements, so a Control
        /// without one of them takes the previous element's value.
        /// </summary>
        private void GetCtrlInfo()
        {
            try
            {
                string name, dlgName;
                Hashtable headers = null;
                name = dlgName = string.Empty;
                // Created before the file check, so OverRideProps always finds a list, which is
                // empty when there is no file.
                CntlInfoArray = new ArrayList();

                String cfgpath = Path.Combine(Path.GetDirectoryName(daveKbsPath), Path.GetFileNameWithoutExtension(daveKbsPath) + CfgFileXtns);
                // The file is optional: without it CntlInfoArray stays empty.
                if (!File.Exists(cfgpath))
                {
                    return;
                }
                XmlTextReader doc = new XmlTextReader(cfgpath);
                doc.XmlResolver = null;
                while (doc.Read())
                {
                    // A Control's closing tag carries the same name, so the NodeType test keeps it
                    // from adding a second entry.
                    if ((doc.Name == DAVEDIPSKBSProject.ContrlElement) && doc.NodeType != XmlNodeType.EndElement)
                    {
                        headers = new Hashtable();
                        // MoveToNextAttribute steps through the attributes in document order,
                        // AttributeCount times in all.
                        for (int i = 0; i < doc.AttributeCount; i++)
                        {
                            doc.MoveToNextAttribute();
                            if (doc.Name == "Name")
                            {
                                name = doc.Value;
                            }
                            else if (doc.Name == DAVEDIPSKBSProject.AttributeDlgName)
                            {
                                dlgName = doc.Value;
                            }
                            else if (!headers.ContainsKey(doc.Name))
                            {
                                headers.Add(doc.Name, doc.Value);
                            }
                        }

                        CntlInfoArray.Add(new ControlInfo(name, dlgName, headers));
                    }
                }
            }
            catch (Exception e)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("DAVEDIPSKBSHdlr", "GetCtrlInfo", "Error in GetCtrlInfo[Details: " + e.Message + "]", Severity.SEVERE);
            }

        }
        /// <summary>
        /// Sends a change reported by daveIop to the handler registered for that name in glbOutVar,
        /// with this project as the sender. For PRODUCTNAME, the reported value is replaced by
        /// product. It needs a handler registered for every name daveIop reports, since a missing
        /// entry leaves hdlr null.
        /// </summary>
        private void daveIop_VarChanged(string varName, string val)
        {
            VarChangedHdlr hdlr = (VarChangedHdlr)glbOutVar[varName];

            if (varName == PRODUCTNAME)
            {
                val = product;
            }
            hdlr(this, varName, val);
        }

        /// <summary>
        /// Releases the COM reference if Close has not already done so. Unlike Close, it neither
        /// saves nor closes the project.
        /// </summary>
        public void Dispose()
        {

            if (daveIop != null)
            {
                if (System.Runtime.InteropServices.Marshal.IsComObject(daveIop))
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(daveIop);
                }
                daveIop = null;
            }
            // Forces a collection and waits for finalizers, so released COM wrappers are cleaned
            // up before Dispose returns.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Holds one Control override from the config file: the dialog and control it targets, and
        /// a table mapping collection keys to replacement values, which OverRideProps applies.
        /// </summary>
        private class ControlInfo
        {
            public string name = string.Empty;
            public string dlgName = string.Empty;
            public Hashtable properties = null;

            public ControlInfo(string paraName, string paraDlgName, Hashtable paraProperties)
            {
                name = paraName;
                dlgName = paraDlgName;
                properties = paraProperties;
            }
        }
    }
}
