/*
 * Builds a tree of nodes from .ndis files, each keyed by its file name without the extension. Each
 * file is parsed; selection and group nodes then load every .ndis file in their target folder as
 * children, recursing through KTreeNode. Search and delete walk the tree depth first.
 */
using System.Collections;
using System.IO;

namespace DAvE3FxCore
{
	public class KTree
	{
		public Hashtable kTreeNodes = new Hashtable();

		public KTree()
		{
		}

		public bool CreateKTree(string rootNDISFilePath)
		{
			// Add First Root node
			AddKTreeNode(rootNDISFilePath);

			return true;
		}

		public bool AddKTreeNode(string ndisFilePath)
		{
			FileInfo fInfo = new FileInfo(ndisFilePath);
			
			// Any node with the same key anywhere in the tree is removed first, so adding a file
			// again replaces its node instead of making Add throw. Example: "C:\a\Motor.ndis"
			// gives the key "Motor".
			DeleteKTreeNode(fInfo.Name.Replace(fInfo.Extension, ""));

			KTreeNode kNode = new KTreeNode();

		    NDISParser.Instance.Parse(ndisFilePath, ref kNode.ndInfo);

			kNode.NDISFilePath = ndisFilePath;

			if(kNode.ndInfo.IsSelection() || kNode.ndInfo.IsGroup())
			{
				string dirPath = ndisFilePath;

				// A relative target path goes through Utility.FormAbsPath together with the file
				// path; a rooted one is used as the folder to scan just as it is.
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

		private bool DeleteKTreeNode(string ndisFilePath)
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

		/// <summary>
		/// Checks the keys at this level first, then each subtree in turn. The argument is matched
		/// against file names without their extension.
		/// </summary>
		public KTreeNode SearchKTreeNode(string ndisFilePath)
		{ 
			if(ndisFilePath == null)
				return null;

			KTreeNode lKTreeNode =(KTreeNode)kTreeNodes[ndisFilePath];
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

		public void FormKTree(string rootNDISPath)
		{
			AddKTreeNode(rootNDISPath);
		}
	}
}
