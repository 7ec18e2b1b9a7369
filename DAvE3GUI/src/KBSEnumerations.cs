/*
 * Declares the callback signatures and enumerations shared across the GUI: dialog-event,
 * status-bar and open-other-dialog delegates, tree node kinds, and multi-answer dialog results.
 */
namespace DAvE3GUI
{
	public delegate bool KBSDialogEventHdlr (string dlgname, string conname, string contag, string evt, object val);

	public delegate void KBSStatusBar(string statusdef);

	public delegate void KBSOtherDialog(string dialogname);

	public enum NodeTypes
	{
		SolutionNode,
		ProjectNode,
		ModuleNode,
		UnknownNode
	};
	
	public enum KTreeNodeTypes
	{
		SelectionNode,
		GroupNode,
		KBSNode
	};

	public enum DIALOGRESULT
	{
		YES,
		YESTOALL,
		NO,
		NOTOALL,
		CANCEL,
		UNKNOWN
	};
}
