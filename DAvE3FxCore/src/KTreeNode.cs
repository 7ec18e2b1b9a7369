/*
 * One node of the tree built from .ndis files: its parsed node info, its file path, its parent and
 * its children, keyed by file name without the extension. Adding, deleting and searching work as
 * in KTree, but also set the parent link. A display delegate set on a node is copied down to the
 * children it has at that moment, and Show passes the node and a Project to that delegate.
 */
using System.Collections;
using System.IO;
using iDAvE;

namespace DAvE3FxCore
{
	public class KTreeNode
	{
		public Hashtable kTreeNodes = new Hashtable();
		public KTreeNode parent = null;
		public NodeInfo ndInfo = new NodeInfo();

		private string ndisFilePath;
		public string NDISFilePath
		{
			get
			{
				return ndisFilePath;
			}
			set
			{
				ndisFilePath = value;
			}
		}

		public delegate void DisplayKTreeNode(KTreeNode kTreeNode, Project prj);
		public DisplayKTreeNode kTreeNodeDispDelegate = null;

		public KTreeNode()
		{
		}

		/// <summary>
		/// A node that is not a group gives an empty string; a group asks its dialog for a string
		/// built from this node's file path.
		/// </summary>
		public string GetGrpFormXmlString()
		{
			if(ndInfo.type != "GROUP")
			{
				return "";
			}
			return ndInfo.groupInfo.dlg.GetString(ndisFilePath);
		}

		/// <summary>
		/// Only the children present now get the delegate; nodes added later start without one.
		/// </summary>
		public void AddDispDelegate(DisplayKTreeNode dispKTreeNode)
		{
			kTreeNodeDispDelegate = dispKTreeNode;

			foreach(KTreeNode kTreeNode in kTreeNodes.Values)
			{
				kTreeNode.AddDispDelegate(dispKTreeNode);
			}
		}

		public bool AddKTreeNode(string ndisFilePath)
		{
			FileInfo fInfo = new FileInfo(ndisFilePath);
			
			// Removes a node with this key from this subtree only, not from nodes higher up,
			// before adding it again.
			DeleteKTreeNode(fInfo.Name.Replace(fInfo.Extension, ""));

			KTreeNode kNode = new KTreeNode();

		    NDISParser.Instance.Parse(ndisFilePath, ref kNode.ndInfo);

			kNode.NDISFilePath = ndisFilePath;
			// kNode's own children set kNode as their parent in the recursive calls below.
			kNode.parent = this;

			if(kNode.ndInfo.IsSelection() || kNode.ndInfo.IsGroup())
			{
				string dirPath = ndisFilePath;

				if(!Path.IsPathRooted(kNode.ndInfo.tgtPath))
				{
					Utility.Instance.FormAbsPath(ref dirPath, ref kNode.ndInfo.tgtPath, true);
				}
				else
				{
					dirPath = kNode.ndInfo.tgtPath;
				}

				string []allNDISPath = Directory.GetFiles(dirPath, "*.ndis");

				foreach(string ndPth in allNDISPath)
				{
					kNode.AddKTreeNode(ndPth);
				}
			}

			kTreeNodes.Add(fInfo.Name.Replace(fInfo.Extension, ""), kNode);

			return true;
		}

		/// <summary>
		/// Returns true after removing the first match found, at this level or deeper, and false if
		/// the key is nowhere below this node.
		/// </summary>
		public bool DeleteKTreeNode(string ndisFilePath)
		{
			KTreeNode deleteKTreeNode = (KTreeNode)kTreeNodes[ndisFilePath];
			if(deleteKTreeNode != null)
			{
				kTreeNodes.Remove(ndisFilePath);
				return true;
			}

			foreach(KTreeNode kTreeNode in kTreeNodes.Values)
			{
				if(kTreeNode.DeleteKTreeNode(ndisFilePath))
				{
					return true;
				}
			}

			return false;
		}

		public KTreeNode SearchKTreeNode(string ndisFilePath)
		{ 
			KTreeNode lKTreeNode = null;

			lKTreeNode =(KTreeNode)kTreeNodes[ndisFilePath];
			if(lKTreeNode == null)
			{
				foreach(KTreeNode kTreeNode in kTreeNodes.Values)
				{
					lKTreeNode = kTreeNode.SearchKTreeNode(ndisFilePath);
					if(lKTreeNode != null)
					{
						break;
					}
				}
			}

			return lKTreeNode;
		}

		/// <summary>
		/// Does nothing when no delegate has been set.
		/// </summary>
		public void Show(Project prj)
		{
			if(kTreeNodeDispDelegate != null)
			{
				kTreeNodeDispDelegate(this, prj);
			}
		}
	}
}
