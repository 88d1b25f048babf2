/*
 * Tests the Syncfusion tree view's TreeViewNode and companion types: visible-row counts and depth
 * as nodes expand, collapse and change, how property and collection events bubble to the root and
 * stop after removal, IsChecked against SetIsChecked, disposal, the theme dictionary, the licence
 * check on SolnoDor, and TreeViewCollectionHelper's access to plain and dynamic members. Tree
 * builds one small fixed tree and hands out two inner nodes, Rows reads a root's cached height and
 * deepest level, and Listen records the root's bubbled events as strings so their order can be
 * compared.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using Syncfusion.TreeView.Engine;
using Syncfusion.XForms.TreeView;
using Xamarin.Forms;
using Xunit;

namespace TreeView.Tests
{
    public class TreeViewTests
    {
        private static TreeViewNode Tree(out TreeViewNode b, out TreeViewNode d)
        {
            // a(b(d(e, f)), c); d's content is a node too, as it notifies property changes.
            var a = new TreeViewNode();
            // b and d are handed out so tests can expand, remove or listen to them; c, e and f are
            // reached only through ChildNodes.
            b = new TreeViewNode();
            d = new TreeViewNode { Content = new TreeViewNode() };
            a.ChildNodes.Add(b);
            a.ChildNodes.Add(new TreeViewNode());
            b.ChildNodes.Add(d);
            d.ChildNodes.Add(new TreeViewNode());
            d.ChildNodes.Add(new TreeViewNode());
            return a;
        }

        private static (int Visible, int MaxLevel) Rows(TreeViewNode root)
        {
            // The cached amount counts the root itself, so one is taken off: a collapsed root
            // gives 0, and an expanded a shows b and c, giving 2.
            return (root.GetYAmountCache() - 1, root.GetMaxLevel());
        }

        private static List<string> Listen(TreeViewNode node)
        {
            var heard = new List<string>();
            // Entries hold the level and either source and property or action and child count, so
            // the raising node and the event order are both checked.
            node.TreeViewNodePropertyChanged += (n, source, e) => heard.Add($"{n.Level}:{source}:{e.PropertyName}");
            node.TreeViewNodeChildNodesCollectionChanged += (n, count, e) => heard.Add($"{n.Level}:{e.Action}:{count}");
            return heard;
        }

        [Fact]
        public void CountsAndMaxLevelFollowExpandCollapseAndChildChanges()
        {
            var a = Tree(out var b, out var d);
            // Levels count from the root at 0, so e under a, b and d sits at 3.
            Assert.Equal(3, d.ChildNodes[0].Level);
            Assert.Equal((0, 0), Rows(a));
            a.IsExpanded = true;
            Assert.Equal(2, a.VisibleNodesCount);
            Assert.Equal((2, 1), Rows(a));
            d.IsExpanded = true;
            b.IsExpanded = true;
            // d was expanded while b was closed, yet it counts once b opens: b, d, e, f and c make
            // 5 rows, the deepest at level 3.
            Assert.Equal((5, 3), Rows(a));
            b.IsExpanded = false;
            // Collapsing b hides d, e and f, though d itself stays expanded.
            Assert.Equal((2, 1), Rows(a));
            b.IsExpanded = true;
            d.ChildNodes.Add(new TreeViewNode());
            // Adding a child under the open d raises a's count at once, from 5 to 6.
            Assert.Equal((6, 3), Rows(a));
            b.ChildNodes.Remove(d);
            Assert.Equal((2, 1), Rows(a));
            // The detached d becomes a root: its three children make 3 rows at level 1, so levels
            // are recomputed from it.
            Assert.Equal((3, 1), Rows(d));
        }

        [Fact]
        public void NodeContentAndCollectionChangesReachTheRootUntilRemoved()
        {
            var a = Tree(out var b, out var d);
            var heard = Listen(a);
            var content = (TreeViewNode)d.Content;
            d.IsExpanded = true;
            content.HasChildNodes = true;
            d.ChildNodes.RemoveAt(0);
            // The counts are the children left, 1 in d and 0 in b; after d's removal its later
            // changes no longer reach a.
            b.ChildNodes.Remove(d);
            d.IsExpanded = false;
            content.HasChildNodes = true;
            Assert.Equal(new[] { "2:Node:IsExpanded", "2:Content:HasChildNodes", "2:Remove:1", "1:Remove:0" }, heard);
        }

        [Fact]
        public void IsCheckedBubblesToTheRootButSetIsCheckedDoesNot()
        {
            var a = Tree(out var b, out _);
            var heard = Listen(a);
            var local = 0;
            b.PropertyChanged += (s, e) => local++;
            // b's own PropertyChanged fires twice across both steps, but only the IsChecked setter
            // bubbles to the root.
            b.IsChecked = null;
            b.SetIsChecked(true);
            Assert.Equal((true, 2), (b.IsChecked, local));
            Assert.Equal(new[] { "1:Node:IsChecked" }, heard);
        }

        [Fact]
        public void SolnoDorIsRefusedByTheLicenceCheck()
        {
            // Without a registered licence the constructor throws InvalidOperationException.
            var e = Assert.Throws<InvalidOperationException>(() => new SolnoDor());
            Assert.Contains("No valid Syncfusion licence", e.Message);
        }

        [Fact]
        public void ThemeDictionaryHoldsTheBoundColours()
        {
            var styles = new SolnoDorStyles();
            Assert.Equal(Color.FromHex("#414141"), styles["SolnoDorContentForegroundColor"]);
            Assert.Equal(Color.FromHex("#767676"), styles["SolnoDorExpanderColor"]);
        }

        [Fact]
        public void HelperReadsAndWritesPublicPropertiesOfPlainObjects()
        {
            var list = new List<int>();
            Assert.True(TreeViewCollectionHelper.SetValue(list, "Capacity", 8));
            Assert.Equal(8, TreeViewCollectionHelper.GetValue(list, "Capacity"));
            // Read-only properties, such as List.Count and the node's Level, make SetValue return
            // false, and a missing name reads as null instead of throwing.
            Assert.False(TreeViewCollectionHelper.SetValue(list, "Count", 1));
            Assert.False(TreeViewCollectionHelper.SetValue(new TreeViewNode(), "Level", 1));
            Assert.Null(TreeViewCollectionHelper.GetValue(list, "Missing"));
        }

        [Fact]
        public void HelperReadsAndWritesMembersOfDynamicObjects()
        {
            var data = new ExpandoObject();
            // Dynamic objects are reached by member name rather than by declared properties; a
            // missing member reads as null.
            Assert.True(TreeViewCollectionHelper.SetValue(data, "Name", "Desk A"));
            Assert.Equal("Desk A", TreeViewCollectionHelper.GetValue(data, "Name"));
            Assert.Null(TreeViewCollectionHelper.GetValue(data, "Missing"));
            var bag = new Bag();
            Assert.True(TreeViewCollectionHelper.SetValue(bag, "Colour", "red"));
            Assert.Equal("red", TreeViewCollectionHelper.GetValue(bag, "Colour"));
            Assert.Null(TreeViewCollectionHelper.GetValue(bag, "Missing"));
        }

        /// <summary>
        /// Minimal DynamicObject keeping members in a dictionary; TryGetMember returns false for an
        /// unknown name, which the helper turns into null.
        /// </summary>
        private class Bag : DynamicObject
        {
            private readonly Dictionary<string, object> values = new Dictionary<string, object>();

            public override bool TryGetMember(GetMemberBinder binder, out object result)
            {
                return values.TryGetValue(binder.Name, out result);
            }

            public override bool TrySetMember(SetMemberBinder binder, object value)
            {
                // Setting always succeeds and overwrites any earlier value.
                values[binder.Name] = value;
                return true;
            }
        }

        [Fact]
        public void DisposeDetachesContentAndChildren()
        {
            var a = Tree(out var b, out var d);
            var content = (TreeViewNode)d.Content;
            var heard = Listen(d);
            // Disposing the root unhooks d's content and children: a later content change reaches
            // no listener on d, d loses its parent and a's children are cleared.
            a.Dispose();
            content.HasChildNodes = true;
            Assert.Empty(heard);
            Assert.Null(d.ParentNode);
            Assert.Empty(a.ChildNodes);
        }
    }
}
