/*
 * CreateTree copies a ConfigElem hierarchy into the tree view, and selecting a node fills the list
 * with that element's variables. Each tree node stores its element in Tag, which is how the
 * selection handler finds the variables. The tree is expanded fully and its root is selected, so
 * the root element's variables appear as soon as the tree is built.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using iDAvE;

namespace DAvE3GUI
{
	/// <summary>
	/// The configuration browser: the project's configuration elements as a tree, with the
	/// variables of the selected element beside it.
	/// </summary>
	public class ConfigEditor : System.Windows.Forms.Form
	{
		private TreeView cfgTree = new TreeView();
		private ListView varList = new ListView();

		public ConfigEditor(string prjName)
		{
			this.Text = "Config Browser - " + prjName;
			this.ClientSize = new Size(640, 420);
			cfgTree.Dock = DockStyle.Left;
			cfgTree.Width = 220;
			cfgTree.AfterSelect += new TreeViewEventHandler(cfgTree_AfterSelect);
			varList.Dock = DockStyle.Fill;
			varList.View = View.Details;
			varList.FullRowSelect = true;
			varList.Columns.Add("Name", 140);
			varList.Columns.Add("Value", 120);
			varList.Columns.Add("Default", 100);
			varList.Columns.Add("Description", 240);
			Button btnClose = new Button();
			btnClose.Text = "Close";
			btnClose.Dock = DockStyle.Bottom;
			btnClose.DialogResult = DialogResult.Cancel;
			CancelButton = btnClose;
			// The list is added first and the button last: WinForms docks the last-added control
			// first, so the button takes the bottom strip and the tree takes the left edge before
			// the list fills what remains.
			Controls.Add(varList);
			Controls.Add(cfgTree);
			Controls.Add(btnClose);
		}

		public void CreateTree(ConfigElem rootElem)
		{
			cfgTree.Nodes.Clear();
			cfgTree.Nodes.Add(CreateNode(rootElem));
			cfgTree.ExpandAll();
			// Selecting the root raises AfterSelect, which fills the variable list without a
			// click.
			cfgTree.SelectedNode = cfgTree.Nodes[0];
		}

		private TreeNode CreateNode(ConfigElem elem)
		{
			// A null or empty caption falls back to the element's name, so a child with caption ""
			// and name "PORT" shows as "PORT".
			TreeNode node = new TreeNode(elem.caption != null && elem.caption != "" ? elem.caption : elem.name);
			node.Tag = elem;
			if (elem.children != null)
			{
				foreach (ConfigElem child in elem.children)
				{
					// Null entries in the children array are skipped rather than becoming empty
					// nodes.
					if (child != null)
					{
						node.Nodes.Add(CreateNode(child));
					}
				}
			}
			return node;
		}

		private void cfgTree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			varList.Items.Clear();
			ConfigElem elem = (ConfigElem)e.Node.Tag;
			if (elem.vartable == null)
			{
				return;
			}
			foreach (ConfigVar cVar in elem.vartable)
			{
				// A null variable is skipped; Convert.ToString turns a null val or defval into an
				// empty cell.
				if (cVar == null)
				{
					continue;
				}
				ListViewItem item = new ListViewItem(cVar.name);
				item.SubItems.Add(Convert.ToString(cVar.val));
				item.SubItems.Add(Convert.ToString(cVar.defval));
				item.SubItems.Add(cVar.description);
				varList.Items.Add(item);
			}
		}
	}
}
