/*
 * Shows open layout plans as a tree and remembers the file path of each one. AddLayoutPlan records
 * the plan with its path in m_files and builds a root node with project data and floors children,
 * then UpdateFloors and UpdateSlabDefinions sync the floor and slab nodes with the plan's data.
 * Nodes carry their model object in Tag, and FindNodeWithTag uses that Tag to map a plan back to
 * its node. Save and close look the plan up both in the tree and in m_files.
 */
using albelix.Xml;
using melrorio;

namespace albelix.UI
{
	using System;
	using System.Windows.Forms;
	using System.Collections.Generic;

	public class LayoutPlanTreeView : TreeView
	{
		/// <summary>
		/// Path per open plan, keyed by the plan object; SaveLayoutPlan reads it and updates it
		/// after a successful save.
		/// </summary>
		private Dictionary<Layoutplan, string> m_files;

		public LayoutPlanTreeView()
		{
			m_files = new Dictionary<Layoutplan, string>();
		}

		public bool AddLayoutPlan(Layoutplan lplan, string fileName)
		{
			bool bResult = false;

			SuspendLayout();

			if (lplan != null)
			{
				// fileName is passed by ref, so whatever FindFile leaves in it is the value
				// stored; Dictionary.Add throws if the same plan is added twice.
				if (((xx_Path.FindFile(ref fileName, System.IO.SearchOption.TopDirectoryOnly))))
				{
					m_files.Add(lplan, fileName);
				}
				else
				{
					m_files.Add(lplan, fileName);
				}

				// The stored path may still be empty; the placeholder only affects the root node's
				// caption.
				if (String.IsNullOrEmpty(fileName))
				{
					fileName = "LayoutPlan";
				}

				TreeNode nodeRoot = new TreeNode();
				nodeRoot.Text = string.Format("{0} ({1})", System.IO.Path.GetFileName(fileName), lplan.Version);
				nodeRoot.Tag = lplan;
				this.Nodes.Add(nodeRoot);

				TreeNode nodeProjectData = new TreeNode();
				nodeProjectData.Text = xx_Translate.ProjectData;
				nodeProjectData.Tag = lplan.ProjectData;
				nodeRoot.Nodes.Add(nodeProjectData);

				TreeNode nodeFloors = new TreeNode();
				nodeFloors.Text = xx_Translate.Floors;
				nodeFloors.Tag = lplan.Floors;
				nodeRoot.Nodes.Add(nodeFloors);
				UpdateFloors(nodeFloors);

				bResult = true;
			}

			ResumeLayout();

			return ((bResult));
		}

		public bool CloseLayoutPlan(Layoutplan lplan)
		{
			bool bResult = false;

			TreeNode node = FindNodeWithTag(null, lplan);
			if (node != null)
			{
				node.Remove();
				if (m_files.ContainsKey(lplan))
				{
					m_files.Remove(lplan);
				}
				bResult = true;
			}

			return ((bResult));
		}

		public bool SaveLayoutPlan(Layoutplan lplan, bool saveAs)
		{
			bool bResult = false;

			TreeNode node = FindNodeWithTag(null, lplan);
			if (node != null && m_files.ContainsKey(lplan))
			{
				string fileName = m_files[lplan];


				bool bSave = false;
				// A plain save writes straight to the stored path only if FindFile locates it;
				// otherwise, or on save-as, the user picks a path and cancelling returns false.
				if (!saveAs && xx_Path.FindFile(ref fileName, System.IO.SearchOption.TopDirectoryOnly))
				{
					bSave = true;
				}
				else
				{
					SaveFileDialog dialog = new SaveFileDialog();
					dialog.OverwritePrompt = true;
					dialog.Filter = "Layoutplan xml files (*.xml)|*.xml";
					if (dialog.ShowDialog() == DialogResult.OK)
					{
						fileName = dialog.FileName;
						bSave = true;
					}
				}

				if (bSave)
				{
					try
					{
						lplan.Write(fileName);
						// Recording the new path makes later plain saves reuse the save-as target.
						m_files[lplan] = fileName;
						bResult = true;
					}
					catch (Exception e)
					{
						// Write errors are reported here and not rethrown, so the caller only sees
						// false.
						xx_Debug.Fail(string.Format("Unable to save layoutplan to '{0}'", fileName), -2, e);
					}
				}
			}

			return ((bResult));
		}

		public bool CloseAllLayoutPlans()
		{
			bool bResult = true;

			// Keys are copied first because CloseLayoutPlan removes entries from m_files, and
			// changing a dictionary while enumerating it throws.
			List<Layoutplan> lPlans = new List<Layoutplan>();
			foreach (KeyValuePair<Layoutplan, string> entry in m_files)
			{
				lPlans.Add(entry.Key);
			}

			foreach (Layoutplan lPlan in lPlans)
			{
				// A plan with no root node in the tree stays in m_files and makes the result
				// false.
				if (!CloseLayoutPlan(lPlan))
				{
					bResult = false;
				}
			}


			return ((bResult));
		}

		/// <summary>
		/// Checks all direct children of startNode, or the roots when it is null, before descending
		/// into each child in turn, so shallower matches win. Tags are compared with object.Equals.
		/// </summary>
		private TreeNode FindNodeWithTag(TreeNode startNode, object tag)
		{
			TreeNode resultNode = null;
			TreeNodeCollection childNodes = this.Nodes;
			if (startNode != null)
			{
				childNodes = startNode.Nodes;
			}

			foreach (TreeNode node in childNodes)
			{
				if (object.Equals(node.Tag, tag))
				{
					resultNode = node;
					break;
				}
			}

			if (resultNode == null)
			{
				foreach (TreeNode node in childNodes)
				{
					resultNode = FindNodeWithTag(node, tag);
					if (resultNode != null)
					{
						break;
					}
				}
			}

			return ((resultNode));
		}

		private void UpdateFloors(TreeNode nodeFloors)
		{
			if (nodeFloors != null)
			{
				Floors floors = nodeFloors.Tag as Floors;
				if (floors != null)
				{
					List<TreeNode> usedNodes = new List<TreeNode>();

					// Existing nodes are reused by matching Tag, so expansion state survives a
					// refresh; only missing floors get new nodes.
					foreach (Floor floor in floors)
					{
						TreeNode nodeFloor = FindNodeWithTag(nodeFloors, floor);
						if (nodeFloor == null)
						{
							nodeFloor = new TreeNode();
							nodeFloor.Tag = floor;
							nodeFloors.Nodes.Add(nodeFloor);
							nodeFloor.EnsureVisible();
						}
						usedNodes.Add(nodeFloor);

						nodeFloor.Text = floor.Name;

						UpdateSlabDefinions(nodeFloor);
					}

					CleanUpUnusedNodes(nodeFloors, usedNodes);
				}
			}
		}

		private void UpdateSlabDefinions(TreeNode floorNode)
		{
			Floor floor = GetFloor(floorNode);
			if (floor != null)
			{
				List<TreeNode> usedNodes = new List<TreeNode>();

				// Only SlabDefinition entries get nodes; other definition types are skipped.
				foreach (ObjectDefinition definition in floor.Definitions)
				{
					SlabDefinition slabDef = definition as SlabDefinition;
					if (slabDef != null)
					{
						TreeNode nodeDefinition = FindNodeWithTag(floorNode, slabDef);
						if (nodeDefinition == null)
						{
							nodeDefinition = new TreeNode();
							nodeDefinition.Tag = slabDef;
							floorNode.Nodes.Add(nodeDefinition);
							floorNode.EnsureVisible();
						}
						usedNodes.Add(nodeDefinition);

						nodeDefinition.Text = string.Format("{0} ({1}, {2}, {3})", slabDef.Id, slabDef.Type, slabDef.Height, slabDef.WorkingWidth);
					}
				}

				CleanUpUnusedNodes(floorNode, usedNodes);
			}
		}

		/// <summary>
		/// Keeps only the children that the caller listed as matched in this refresh.
		/// </summary>
		private void CleanUpUnusedNodes(TreeNode parentNode, List<TreeNode> usedNodes)
		{
			foreach (TreeNode node in parentNode.Nodes)
			{
				if (!usedNodes.Contains(node))
				{
					node.Remove();
					usedNodes.Remove(node);
				}
			}
		}

		/// <summary>
		/// Returns null when the node carries a different tag type; a null node throws.
		/// </summary>
		public Layoutplan GetLayoutplan(TreeNode node)
		{
			return ((node.Tag as Layoutplan));
		}
		public ProjectData GetProjectData(TreeNode node)
		{
			return ((node.Tag as ProjectData));
		}
		public Floor GetFloor(TreeNode node)
		{
			return ((node.Tag as Floor));
		}

		public SlabDefinition GetSlabDefinition(TreeNode node)
		{
			return ((node.Tag as SlabDefinition));
		}
		public albelix.Xml.Object GetObject(TreeNode node)
		{
			return ((node.Tag as albelix.Xml.Object));
		}
	}
}
