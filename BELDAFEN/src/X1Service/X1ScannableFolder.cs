/*
 * Models a folder tree with a scan mode on each node; whether a node is selected depends on its
 * mode alone. Setting WhatToScan pushes the mode down to every descendant. Assign, the copy
 * constructors and UpdateToActualFolders rebuild or sync the children from another tree, matching
 * nodes by Uri when syncing. CheckWhatToScanOverrides must run after modes change, or
 * WhatToScanOverridden is out of date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Diagnostics;

namespace X1Service
{
	[DebuggerDisplay("mode={WhatToScan}; Path={Uri}")]
	public class X1ScannableFolder
	{
		public enum FolderType
		{
			FOLDER = 0,
			FIXED_DRIVE = 1,
			REMOVABLE_DRIVE = 2,
			NETWORK_FOLDER = 3,
		}

		public FolderType Type { get; set; }

		public enum WhatToScanType {
			None,
			All,
			WhiteListContent,
			AttributesOnly,
			WhiteListOnly,
		}

		public bool ScanItems
		{
			get { return this.m_scanItems; }
			set { this.m_scanItems = value; }
		}

		/// <summary>
		/// Defaults to true. Assign does not copy this field, nor ScanUnspecifiedSubfolders, Hidden
		/// or DummyChild.
		/// </summary>
		bool m_scanItems = true;

		public bool ScanUnspecifiedSubfolders
		{
			get { return this.m_scanUnspecifiedSubfolders; }
			set { this.m_scanUnspecifiedSubfolders = value; }
		}

		bool m_scanUnspecifiedSubfolders = true;


		public const WhatToScanType DefaultWhatToScan = WhatToScanType.WhiteListContent;
		/// <summary>
		/// Public field: writing it directly skips the push to descendants that the property setter
		/// does.
		/// </summary>
		public WhatToScanType m_whatToScan;
		public WhatToScanType WhatToScan {
			get { return this.m_whatToScan; }
			set {
				m_whatToScan = value;
				// Each child's setter recurses, so the whole subtree ends up with the same mode.
				if (ChildrenCount > 0)
				{
					foreach (var child in Children)
					{
						child.WhatToScan = WhatToScan;
					}
				}
			}
		}
		public string Uri { get; set; }
		public string UIName { get; set; }
		public bool DummyChild { get; set; }

		public TFolderFlags FolderFlags { get; set; }

		public bool SelectedForScan
		{
			get
			{
				return m_whatToScan != WhatToScanType.None;
			}
		}

		bool m_whatToScanOverridden;
		public bool WhatToScanOverridden
		{
			get { return m_whatToScanOverridden; }
		}

		public bool Hidden { get; set; }

		readonly List<X1ScannableFolder> m_children;
		public List<X1ScannableFolder> Children
		{
			get { return this.m_children; }
		}

		public bool HasChildren
		{
			get
			{
				return m_children != null && m_children.Count > 0;
			}
		}

		public int ChildrenCount
		{
			get
			{
				// Null only while the constructor runs its WhatToScan setter, before the list
				// exists.
				if (m_children == null)
					return 0;
				else
					return m_children.Count;
			}
		}

		public X1ScannableFolder()
			: this("", "", WhatToScanType.WhiteListContent)
		{

		}

		public X1ScannableFolder(string uri, string uiName)
			: this(uri, uiName, WhatToScanType.WhiteListContent)
		{

		}

		public X1ScannableFolder(string uri, string uiName, WhatToScanType whatToScan)
		{
			this.Uri = uri;
			this.UIName = uiName;
			// This runs before m_children is created, so ChildrenCount reports zero and nothing
			// propagates.
			this.WhatToScan = whatToScan;

			m_children = new List<X1ScannableFolder>();

			FolderFlags = default(TFolderFlags);

			Type = FolderType.FOLDER;
		}

		public X1ScannableFolder(X1ScannableFolder a)
			: this(a, null)
		{
		}

		public X1ScannableFolder(X1ScannableFolder a, WhatToScanType? whatToScan)
		{
			m_children = new List<X1ScannableFolder>(a.m_children.Count);
			this.Assign(a, whatToScan);
		}

		public void Assign(X1ScannableFolder a)
		{
			this.Assign(a, null);
		}

		public void Assign(X1ScannableFolder a, WhatToScanType? whatToScan)
		{
			this.Uri = a.Uri;
			this.UIName = a.UIName;
			this.FolderFlags = a.FolderFlags;
			// A given mode applies to this node and, through the recursive copies below, to the
			// whole copied subtree. Null keeps each source node's own mode.
			this.m_whatToScan = whatToScan ?? a.m_whatToScan;

			this.Type = a.Type;

			// Children are rebuilt as new nodes, so later changes to the source tree do not reach
			// this one.
			this.m_children.Clear();
			foreach (var aChild in a.m_children)
			{
				this.m_children.Add(new X1ScannableFolder(aChild, whatToScan));
			}
		}

		public void CheckWhatToScanOverrides()
		{
			CheckWhatToScanOverrides(m_whatToScan);
		}

		/// <summary>
		/// A node is overridden if its mode differs from its parent's or if any descendant is
		/// overridden; the root is compared with itself. Example: root All, child None, grandchild
		/// None gives grandchild false, child true and root true. Every child is visited, so every
		/// flag gets refreshed.
		/// </summary>
		bool CheckWhatToScanOverrides(WhatToScanType parentWhatToScan)
		{
			bool overridden = m_whatToScan != parentWhatToScan;

			m_whatToScanOverridden = overridden;

			if (HasChildren)
			{
				foreach (var child in m_children)
				{
					bool childOverridden = child.CheckWhatToScanOverrides(m_whatToScan);
					m_whatToScanOverridden |= childOverridden;
				}
			}


			return m_whatToScanOverridden;

		}


		public X1ScannableFolder GetChild(string id)
		{
			if (!HasChildren) return null;

			var child = m_children.FirstOrDefault((x) =>
			{
				return x.Uri == id;
			});

			return child;

		}

		/// <summary>
		/// Yields the topmost selected nodes: a selected child is returned without searching below
		/// it, and an unselected child is searched through. Example: if A is None and holds B,
		/// which is All and holds C, the result is B alone.
		/// </summary>
		public IEnumerable<X1ScannableFolder> GetScannableChildren()
		{
			foreach (var child in m_children)
			{
				if (child.SelectedForScan)
				{
					yield return child;
				}
				else
				{
					foreach (var grandchild in child.GetScannableChildren())
					{
						yield return grandchild;
					}
				}
			}
		}

		/// <summary>
		/// True when any descendant at any depth has a mode other than None; this node's own mode
		/// is not checked.
		/// </summary>
		public bool HasChildrenSelectedForScan()
		{
			if (!HasChildren)
				return false;

			var child = m_children.FirstOrDefault((x) =>
			{
				return x.SelectedForScan;
			});

			if (child != null)
			{
				// at least one child is scanned
				return true;

			}
			else
			{
				// check if any of the children have children !!!
				foreach (var child2 in m_children)
				{
					if (child2.HasChildrenSelectedForScan())
						return true;
				}
			}

			return false;
		}

		public bool IsParentOf(X1ScannableFolder folder)
		{
			// Compares every descendant by reference, so neither the node itself nor a copy with
			// the same values counts.
			return this.Children.Any((child) =>
			{
				return (child == folder || child.IsParentOf(folder));
			});
		}

		public override string ToString()
		{
			return UIName;
		}

		/// <summary>
		/// Syncs this tree to actual by Uri. Names and flags come from actual; children missing
		/// here are added as copies using this node's mode, matching children recurse, and children
		/// absent from actual are removed. Existing nodes keep their own modes.
		/// </summary>
		public void UpdateToActualFolders(X1ScannableFolder actual)
		{
			this.Uri = actual.Uri;
			this.UIName = actual.UIName;
			this.FolderFlags = actual.FolderFlags;

			if (!actual.HasChildren)
			{
				if (m_children.Count > 0)
				{
					m_children.Clear();
				}
			}
			else
			{
				foreach (var newF in actual.Children)
				{
					var existingF = m_children.FirstOrDefault((x) =>
					{
						return x.Uri == newF.Uri;
					});

					if (existingF == null)
					{
						m_children.Add(new X1ScannableFolder(newF, WhatToScan));
					}
					else
					{
						existingF.UpdateToActualFolders(newF);
					}
				}

				for (int i = 0; i < m_children.Count; i++)
				{
					var existingF = m_children[i];

					var deletedF = actual.Children.FirstOrDefault((x) =>
					{
						return x.Uri == existingF.Uri;
					});

					if (deletedF == null)
					{
						m_children.RemoveAt(i);
						// Stepping back after RemoveAt keeps the next child, which now sits at
						// index i, from being skipped.
						i--;
					}
				}
			}
		}
	}
}
