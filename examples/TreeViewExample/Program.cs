/*
 * Builds a small tree: Office holds Floor 1 and Floor 2, Floor 1 holds Room 101, and Room 101
 * holds Desk A and Desk B. It then expands and collapses nodes and prints each node's level and
 * visible count after every step. A handler on the root prints the property changes it is told
 * about. At the end it reads two colours from SolnoDorStyles and tries to construct SolnoDor.
 */
using System;
using Syncfusion.TreeView.Engine;
using Syncfusion.XForms.TreeView;
using Xamarin.Forms;

namespace TreeViewExample
{
    public static class Program
    {
        public static void Main()
        {
            var root = Node("Office");
            var floor = Node("Floor 1");
            var room = Node("Room 101");
            root.ChildNodes.Add(floor);
            root.ChildNodes.Add(Node("Floor 2"));
            floor.ChildNodes.Add(room);
            room.ChildNodes.Add(Node("Desk A"));
            room.ChildNodes.Add(Node("Desk B"));
            // The handler is attached only after the tree is built, so changes made while building
            // are not printed.
            root.TreeViewNodePropertyChanged += (node, source, e) =>
                Console.WriteLine($"  root told: {node.Content}.{e.PropertyName} ({source})");

            Show(root, "built, all collapsed");
            root.IsExpanded = true;
            Show(root, "Office expanded");
            // Room 101 is expanded while Floor 1 is still collapsed, and Floor 1 only afterwards.
            // The collapse below then leaves Room 101 expanded inside a collapsed Floor 1.
            room.IsExpanded = true;
            floor.IsExpanded = true;
            Show(root, "Floor 1 and Room 101 expanded");
            floor.IsExpanded = false;
            Show(root, "Floor 1 collapsed");

            var styles = new SolnoDorStyles();
            // Each resource is cast to Color, so a resource of another type throws
            // InvalidCastException here.
            Console.WriteLine("SolnoDorStyles: content " + ((Color)styles["SolnoDorContentForegroundColor"]).ToHex()
                + ", expander " + ((Color)styles["SolnoDorExpanderColor"]).ToHex());

            // Any exception from the SolnoDor constructor is caught and its message printed, and
            // Main still ends normally.
            try
            {
                new SolnoDor();
            }
            catch (Exception e)
            {
                Console.WriteLine("SolnoDor refused: " + e.Message);
            }
        }

        private static TreeViewNode Node(string name)
        {
            return new TreeViewNode { Content = name };
        }

        private static void Show(TreeViewNode root, string title)
        {
            Console.WriteLine($"{title}: {root.VisibleNodesCount} visible below the root, deepest shown level {root.GetMaxLevel()}");
            Print(root);
        }

        private static void Print(TreeViewNode node)
        {
            // The indent is 2 + 2 × Level spaces, so a node at level 2 starts after 6 spaces.
            Console.WriteLine($"{new string(' ', 2 + 2 * node.Level)}{node.Content}  level {node.Level}, visible {node.VisibleNodesCount}{(node.IsExpanded ? ", expanded" : string.Empty)}");
            foreach (var child in node.ChildNodes)
            {
                Print(child);
            }
        }
    }
}
