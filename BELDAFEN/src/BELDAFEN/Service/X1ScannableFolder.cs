/*
 * Models a tree of folders or drives chosen for scanning, stored as XML attributes with children
 * nested as Folder elements. Setting a node's scan mode pushes that mode down the whole subtree,
 * and SelectedForScan is true for any mode other than None. The copy constructor and Assign
 * deep-copy a subtree and can force one mode onto every copied node. CheckWhatToScanOverrides
 * marks nodes whose mode differs from their parent's or that have a marked descendant.
 * UpdateToActualFolders merges a freshly enumerated tree into this one: it keeps existing nodes'
 * modes, adds new folders with the current mode and drops folders that are gone.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;

namespace BELDAFEN.Service
{
    [DebuggerDisplay( "mode={WhatToScan}; Path={Uri}" )]
    public class X1ScannableFolder
    {
        public enum WhatToScanType
        {
            None,
            All,
            WhiteListContent,
            AttributesOnly,
            WhiteListOnly
        }

        /// <summary>
        /// This is the mode given by the parameterless and two-argument constructors.
        /// </summary>
        public const WhatToScanType DefaultWhatToScan= WhatToScanType.WhiteListContent;

        public enum FolderType
        {
            FOLDER,
            FIXED_DRIVE,
            REMOVABLE_DRIVE,
            NETWORK_FOLDER
        }

        [XmlAttribute]
        public FolderType    Type { get; set; } = FolderType.FOLDER;
        [XmlAttribute]
        public bool          ScanItems
        {
            get { return m_scanItems; }
            set { m_scanItems = value; }
        }
        [XmlAttribute]
        public bool          ScanUnspecifiedSubfolders
        {
            get { return m_scanUnspecifiedSubfolders; }
            set { m_scanUnspecifiedSubfolders = value; }
        }
        [XmlAttribute]
        public WhatToScanType WhatToScan
        {
            get { return m_whatToScan; }
            set
            {
                m_whatToScan = value;

                // The constructor sets WhatToScan before it creates m_children, so ChildrenCount
                // relies on its null check and returns 0 there.
                if( ChildrenCount > 0 )
                {
                    // Each child's setter recurses in turn, so the whole subtree is overwritten,
                    // including any mode a child had of its own.
                    foreach( var child in Children )
                        child.WhatToScan = WhatToScan;
                }
            }
        }

        [XmlAttribute]
        public string Uri { get; set; }
        [XmlAttribute]
        public string UIName { get; set; }
        [XmlAttribute]
        public bool DummyChild { get; set; }
        [XmlAttribute]
        public TFolderFlags FolderFlags { get; set; } = 0;
        [XmlAttribute]
        public long MessageCount { get; set; } = -1;
        /// <summary>
        /// There is no setter, so on deserialization the Folder elements are added to the list that
        /// the constructor created.
        /// </summary>
        [XmlArrayItem( "Folder", typeof( X1ScannableFolder ) )]
        [XmlArray( "Children" )]
        public List<X1ScannableFolder> Children
        {
            get { return m_children; }
        }

        [XmlIgnore]
        public bool SelectedForScan
        {
            get { return m_whatToScan != WhatToScanType.None; }
        }

        [XmlAttribute]
        public bool WhatToScanOverridden
        {
            // This has no setter; the value changes only when CheckWhatToScanOverrides runs.
            get { return m_whatToScanOverridden; }
        }

        [XmlIgnore]
        public bool HasChildren
        {
            get { return (m_children != null && m_children.Count > 0); }
        }

        [XmlIgnore]
        public int ChildrenCount
        {
            get { return m_children == null ? 0 : m_children.Count; }
        }

        [XmlAttribute]
        public bool Hidden { get; set; }

        /// <summary>
        /// The list is created in every constructor and never replaced, so Assign and
        /// UpdateToActualFolders clear and refill it instead.
        /// </summary>
        readonly List<X1ScannableFolder> m_children;
        WhatToScanType                   m_whatToScan;
        bool                             m_whatToScanOverridden = false;

        bool m_scanItems              = true;
        bool m_scanUnspecifiedSubfolders = true;

        /// <summary>
        /// Parameterless constructor is required for xml serialization/deserialization
        /// </summary>
        public X1ScannableFolder() : this( "", "", DefaultWhatToScan) {}

        public X1ScannableFolder( string uri, string uiName ) : this( uri, uiName, DefaultWhatToScan ) { }
        public X1ScannableFolder( string uri, string uiName, WhatToScanType whatToScan )
        {
            Uri        = uri;
            UIName     = uiName;
            WhatToScan = whatToScan;

            m_children = new List<X1ScannableFolder>();
        }

        public X1ScannableFolder( X1ScannableFolder a ) : this( a, null ) { }
        public X1ScannableFolder( X1ScannableFolder a, WhatToScanType? whatToScan )
        {
            m_children = new List<X1ScannableFolder>( a.m_children.Count );
            // Assign copies Uri, UIName, FolderFlags, the mode, Type and MessageCount. ScanItems,
            // ScanUnspecifiedSubfolders, DummyChild and Hidden keep their defaults.
            Assign( a, whatToScan );
        }

        public void Assign( X1ScannableFolder a ) { Assign( a, null ); }
        public void Assign( X1ScannableFolder a, WhatToScanType? whatToScan )
        {
            Uri          = a.Uri;
            UIName       = a.UIName;
            FolderFlags  = a.FolderFlags;
            // The field is written directly, which skips the setter's push to children that are
            // about to be rebuilt anyway. A non-null whatToScan is passed to each child copy and
            // so reaches the whole subtree, while null keeps each source node's own mode.
            m_whatToScan = whatToScan ?? a.m_whatToScan;
            Type         = a.Type;
            MessageCount = a.MessageCount;

            m_children.Clear();

            foreach( var child in a.m_children )
            {
                var item = new X1ScannableFolder( child, whatToScan );
                m_children.Add( item );
            }
        }

        public void CheckWhatToScanOverrides()
        {
            // The root is compared with its own mode, so its flag reflects only its descendants.
            CheckWhatToScanOverrides( m_whatToScan );
        }

        bool CheckWhatToScanOverrides( WhatToScanType parentWhatToScan )
        {
            // For example, if the parent is All and a child is None, the child is marked, and the
            // |= below then marks the parent too.
            m_whatToScanOverridden = ( m_whatToScan != parentWhatToScan );

            if( HasChildren )
            {
                foreach( var child in m_children )
                {
                    // Every child is visited with no early exit, so each child's flag is refreshed
                    // even after one has been found overridden.
                    bool childWhatToScanOverridden = child.CheckWhatToScanOverrides( m_whatToScan );
                    m_whatToScanOverridden         |= childWhatToScanOverridden;
                }
            }

            return m_whatToScanOverridden;
        }

        public X1ScannableFolder GetStore( string recordKey, string entryId )
        {
            if( !HasChildren )
                return null;

            // The first child in list order whose Uri equals either key is returned.
            return m_children.FirstOrDefault( x => x.Uri == recordKey || x.Uri == entryId );
        }

        public X1ScannableFolder GetChild( string id )
        {
            if( !HasChildren )
                return null;

            return m_children.FirstOrDefault( x => x.Uri == id );
        }

        /// <summary>
        /// The walk is depth-first pre-order, and children of unselected folders are still
        /// searched.
        /// </summary>
        public IEnumerable<X1ScannableFolder> GetScannableChildren()
        {
            foreach( var child in m_children )
            {
                if( child.SelectedForScan )
                    yield return child;

                foreach( var scanableChild in child.GetScannableChildren() )
                    yield return scanableChild;
            }
        }

        /// <summary>
        /// Determines whether one or more of the descendants are selected for scan.
        /// </summary>
        public bool HasChildrenSelectedForScan()
        {
            if( !HasChildren )
                return false;

            // Direct children are checked first, before recursing into any grandchildren.
            var ret = m_children.FirstOrDefault( x => x.SelectedForScan );
            if( ret != null )
                return true;

            foreach( var child in m_children )
                if( child.HasChildrenSelectedForScan() )
                    return true;

            return false;
        }

        public bool IsParentOf( X1ScannableFolder folder )
        {
            // The class defines no == overload, so this compares references and finds any
            // descendant at any depth; a folder is not its own parent.
            return Children.Any( child => ( child == folder ) || child.IsParentOf( folder ) );
        }

        public override string ToString()
        {
            return UIName;
        }

        /// <summary>
        /// Only identity and count fields are refreshed; this node's mode and Type are kept.
        /// </summary>
        public void UpdateToActualFolders( X1ScannableFolder actual )
        {
            Uri          = actual.Uri;
            UIName       = actual.UIName;
            FolderFlags  = actual.FolderFlags;
            MessageCount = actual.MessageCount;

            if( !actual.HasChildren )
            {
                if( m_children.Count != 0 )
                    m_children.Clear();

                return;
            }

            foreach( var newF in actual.Children )
            {
                // Children are matched by Uri alone.
                var newer = m_children.FirstOrDefault( x => x.Uri == newF.Uri );
                if( newer == null )
                    m_children.Add( new X1ScannableFolder( newF, WhatToScan ) );
                else
                    newer.UpdateToActualFolders( newF );
            }

            for( int index = 0; index < m_children.Count; ++index )
            {
                var existingF = m_children[index];

                // Children added in the loop above exist in actual, so only folders missing from
                // actual are removed here.
                var oldie = actual.Children.FirstOrDefault( x => x.Uri == existingF.Uri );
                if( oldie == null )
                {
                    m_children.RemoveAt( index );
                    // RemoveAt shifts the next child into this slot, so stepping back keeps it
                    // from being skipped; removing index 1 of three leaves the old index 2 at 1.
                    --index;
                }
            }
        }
    }
}
