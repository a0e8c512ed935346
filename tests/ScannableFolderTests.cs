/*
 * Unit tests for the folder tree used to pick what gets scanned. Each test builds a fresh tree
 * with Tree, so no state passes between tests. A test then sets modes or types on some nodes and
 * asserts on what the folder's lookups, walks, copies, merge and XML form give back.
 */
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using BELDAFEN.Service;
using Xunit;
using Mode = BELDAFEN.Service.X1ScannableFolder.WhatToScanType;

namespace BELDAFEN.Tests
{
    public class ScannableFolderTests
    {
        // root ─ a ─ a1
        //      └ b
        static X1ScannableFolder Tree()
        {
            // The first constructor argument is the Uri used for lookups and the second is the
            // UIName, as the "a" and "A" pair read back in GetChildAndGetStoreFindByUri shows.
            var root = new X1ScannableFolder("root", "Root");
            var a = new X1ScannableFolder("a", "A");
            a.Children.Add(new X1ScannableFolder("a1", "A1"));
            root.Children.Add(a);
            root.Children.Add(new X1ScannableFolder("b", "B"));
            return root;
        }

        [Fact]
        public void SettingWhatToScanCascadesToEveryDescendant()
        {
            var root = Tree();
            root.WhatToScan = Mode.AttributesOnly;
            // a1 sits two levels below root, so passing this check proves the cascade goes down
            // the whole subtree and not just to direct children.
            Assert.Equal(Mode.AttributesOnly, root.GetChild("a").GetChild("a1").WhatToScan);
            Assert.Equal(Mode.AttributesOnly, root.GetChild("b").WhatToScan);
        }

        [Fact]
        public void CopyKeepsModesOrReplacesThemWithTheGivenOne()
        {
            var root = Tree();
            root.GetChild("b").WhatToScan = Mode.None;

            // Without a mode argument each node keeps its own mode: b stays None, and a1 keeps
            // WhiteListContent, the mode a new folder holds since Tree never sets one.
            var same = new X1ScannableFolder(root);
            Assert.Equal(Mode.None, same.GetChild("b").WhatToScan);
            Assert.Equal(Mode.WhiteListContent, same.GetChild("a").GetChild("a1").WhatToScan);
            // The copy's children are new objects, so changes to the copy do not reach the
            // original tree.
            Assert.NotSame(root.GetChild("a"), same.GetChild("a"));

            var all = new X1ScannableFolder(root, Mode.All);
            Assert.Equal(Mode.All, all.GetChild("b").WhatToScan);
            Assert.Equal(Mode.All, all.GetChild("a").GetChild("a1").WhatToScan);
        }

        [Fact]
        public void CheckWhatToScanOverridesMarksTheChangedChildAndItsParents()
        {
            var root = Tree();
            root.GetChild("a").GetChild("a1").WhatToScan = Mode.None;
            // Only a1 was changed, and the flag is set on a1 and on its ancestors a and root; b,
            // off that path, stays unflagged.
            root.CheckWhatToScanOverrides();
            Assert.True(root.WhatToScanOverridden);
            Assert.True(root.GetChild("a").WhatToScanOverridden);
            Assert.True(root.GetChild("a").GetChild("a1").WhatToScanOverridden);
            Assert.False(root.GetChild("b").WhatToScanOverridden);
        }

        [Fact]
        public void GetScannableChildrenWalksBelowUnselectedFolders()
        {
            var root = Tree();
            root.GetChild("a").WhatToScan = Mode.None;
            root.GetChild("a").GetChild("a1").WhatToScan = Mode.All;
            // a is None yet its child a1 is still returned, so the walk goes below folders that
            // are not selected; b, left at its default mode, counts too, and a1 comes before b in
            // tree order.
            Assert.Equal(new[] { "a1", "b" }, root.GetScannableChildren().Select(f => f.Uri));
            Assert.True(root.HasChildrenSelectedForScan());

            // Setting root to None cascades to every node, so nothing is left to scan.
            root.WhatToScan = Mode.None;
            Assert.Empty(root.GetScannableChildren());
            Assert.False(root.HasChildrenSelectedForScan());
        }

        [Fact]
        public void GetChildAndGetStoreFindByUri()
        {
            var root = Tree();
            Assert.Equal("A", root.GetChild("a").UIName);
            // GetChild looks only at direct children, so the grandchild a1 is not found from root.
            Assert.Null(root.GetChild("a1"));
            Assert.Equal("B", root.GetStore("nope", "b").UIName);
            Assert.Null(new X1ScannableFolder("x", "X").GetStore("b", "b"));
        }

        [Fact]
        public void IsParentOfCoversTheSubtreeButNotTheNodeItself()
        {
            var root = Tree();
            var a1 = root.GetChild("a").GetChild("a1");
            Assert.True(root.IsParentOf(a1));
            Assert.False(root.GetChild("b").IsParentOf(a1));
            // IsParentOf is true for a grandchild, false for a node in a sibling's subtree and
            // false for the node itself.
            Assert.False(root.IsParentOf(root));
        }

        [Fact]
        public void UpdateToActualFoldersAddsKeepsAndRemoves()
        {
            var root = Tree();
            root.GetChild("a").WhatToScan = Mode.None;
            // Setting root to All cascades and overwrites a back to All, so a is set to None again
            // on the next line to give it a mode of its own before the merge.
            root.WhatToScan = Mode.All;
            root.GetChild("a").WhatToScan = Mode.None;

            var actual = new X1ScannableFolder("root", "Root renamed");
            actual.Children.Add(new X1ScannableFolder("a", "A renamed"));
            actual.Children.Add(new X1ScannableFolder("c", "C"));

            // The merge takes names from actual, keeps a with its None mode, drops a's child a1
            // and the folder b that actual lacks, and adds c.
            root.UpdateToActualFolders(actual);

            Assert.Equal("Root renamed", root.UIName);
            Assert.Equal(new[] { "a", "c" }, root.Children.Select(f => f.Uri));
            Assert.Equal(Mode.None, root.GetChild("a").WhatToScan);
            Assert.Equal("A renamed", root.GetChild("a").UIName);
            Assert.Empty(root.GetChild("a").Children);
            // c did not exist before the merge and comes out with All, the mode root holds.
            Assert.Equal(Mode.All, root.GetChild("c").WhatToScan);
        }

        [Fact]
        public void XmlRoundTripKeepsTheTree()
        {
            var root = Tree();
            root.GetChild("a").WhatToScan = Mode.None;
            root.GetChild("b").Type = X1ScannableFolder.FolderType.REMOVABLE_DRIVE;
            var serializer = new XmlSerializer(typeof(X1ScannableFolder));
            var text = new StringWriter();
            serializer.Serialize(text, root);

            var back = (X1ScannableFolder)serializer.Deserialize(new StringReader(text.ToString()));

            // Only a was set to None, but the cascade had already reached a1 before serializing,
            // so this check shows nested children and their modes survive the round trip.
            Assert.Equal(Mode.None, back.GetChild("a").GetChild("a1").WhatToScan);
            Assert.Equal(X1ScannableFolder.FolderType.REMOVABLE_DRIVE, back.GetChild("b").Type);
            Assert.Equal("A1", back.GetChild("a").GetChild("a1").UIName);
        }
    }
}
