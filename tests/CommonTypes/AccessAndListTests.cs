/*
 * Tests two copies of the tree-walking extensions on one five-node tree: the newer one over
 * IBnVersionedNode and the older one over IBnNode. The tree uses a small node class that answers
 * both interfaces and holds a hardware object on its second level, so a bus-type lookup from any
 * node below it finds LIN. A second test adds time-stamped entries out of order to the time-sorted
 * list, copies it and splits it at several time limits.
 */
using System.Collections.Generic;
using System.Linq;
using torneTec.BusNavigator.Accessor;
using torneTec.BusNavigator.Automation.Internal;
using torneTec.BusNavigator.BusNavigatorCommonTypes;
using torneTec.BusNavigator.Data.Model.Configuration.Interfaces;
using torneTec.BusNavigator.Internal;
using Xunit;
using NewBusType = torneTec.BusNavigator.Data.Model.Bus.Enums.BusType;
using NewAx = torneTec.BusNavigator.BusNavigatorCommonTypes.Accessor.AccessExtensions;
using OldAx = torneTec.BusNavigator.Accessor.AccessExtensions;
using OldBusType = torneTec.BusNavigator.Monitoring.DataService.BusType;

namespace BusNavigator.Tests.CommonTypes
{
    public class AccessExtensionsTests
    {
        /// <summary>
        /// Each BusType is implemented explicitly, so the newer and the older lookup each read LIN
        /// through their own interface.
        /// </summary>
        private class Hardware : IHardware, IBnHardware
        {
            NewBusType IHardware.BusType => NewBusType.LIN;
            OldBusType IBnHardware.BusType => OldBusType.LIN;
        }

        /// <summary>
        /// Answers both node interfaces from the same fields; the versioned members ignore the
        /// version.
        /// </summary>
        private class Node : IBnNode, IBnVersionedNode
        {
            private readonly List<Node> children = new List<Node>();
            /// <summary>
            /// Passing a parent appends the new node to that parent's children, so children keep
            /// the order in which they were built.
            /// </summary>
            public Node(string key, Node parent = null, ObjectType type = ObjectType.Other, object obj = null)
            {
                Key = key; Parent = parent; ObjectType = type; Object = obj;
                parent?.children.Add(this);
            }
            public IEnumerable<IBnNode> Children => children;
            public string Key { get; }
            public IBnNode Parent { get; }
            public ObjectType ObjectType { get; }
            public object Object { get; }
            public string GetDisplayString() => Key;
            public IEnumerable<IBnVersionedNode> GetChildren(int version) => children;
            public string GetKey(int version) => Key;
            /// <summary>
            /// The root's null parent casts to null.
            /// </summary>
            public IBnVersionedNode GetParent(int version) => (Node)Parent;
            public ObjectType GetObjectType(int version) => ObjectType;
        }

        // root - hw - (a - a1, b)
        private static Node[] Tree(ObjectType hardwareType)
        {
            var root = new Node("root");
            // The caller picks the hardware node's type: Hardware for the newer lookup,
            // IBnHardware for the older one.
            var hw = new Node("hw", root, hardwareType, new Hardware());
            var a = new Node("a", hw);
            var a1 = new Node("a1", a);
            var b = new Node("b", hw);
            return new[] { root, hw, a, a1, b };
        }

        private static string Keys(IEnumerable<IBnNode> nodes) => string.Join(",", nodes.Select(n => n.Key));

        [Fact]
        public void NewCopyWalksFindsAndNamesPaths()
        {
            var t = Tree(ObjectType.Hardware);
            // Pre-order lists a node before its children; post-order lists the children first, so
            // the root comes last.
            Assert.Equal("root,hw,a,a1,b", Keys(NewAx.GetSubTreePreOrder(t[0])));
            Assert.Equal("a1,a,b,hw,root", Keys(NewAx.GetSubTreePostOrder(t[0])));
            // A key that matches no child gives null.
            Assert.Same(t[4], NewAx.ChildForKey(t[1], "b"));
            Assert.Null(NewAx.ChildForKey(t[1], "x"));
            // Both calls start at key index 1. With an empty node list the walk ends at a1, while
            // a list holding b makes b the result, although the keys lead to a.
            Assert.Same(t[3], NewAx.ChildForKeyPath(t[0], new[] { "hw", "a", "a1" }, 1, new IBnVersionedNode[0]));
            Assert.Same(t[4], NewAx.ChildForKeyPath(t[0], new[] { "hw", "a" }, 1, new IBnVersionedNode[] { t[4] }));
            // Every key is followed by the separator, the last one included. The second form
            // starts at the given ancestor hw and uses "." as the separator.
            Assert.Equal("root/hw/a/a1/", NewAx.GetKeyPathString(t[3]));
            Assert.Equal("hw.a.", NewAx.GetKeyPathString(t[2], t[1], "."));
            Assert.Equal("a1,a,hw,root", Keys(NewAx.GetReversePath(t[3])));
            Assert.Same(t[0], NewAx.GetRoot(t[3]));
            // The bus type comes from the hardware node above a1; the root has no hardware at or
            // above it, so the lookup throws.
            Assert.Equal(NewBusType.LIN, NewAx.GetBusType(t[3]));
            Assert.Throws<System.InvalidOperationException>(() => NewAx.GetBusType(t[0]));
        }

        [Fact]
        public void OldCopyWalksFindsAndNamesPaths()
        {
            var t = Tree(ObjectType.IBnHardware);
            // Breadth-first lists each level before the next, so b comes before a1.
            Assert.Equal("root,hw,a,b,a1", Keys(OldAx.GetSubTreeBreadthFirstOrder(t[0])));
            Assert.Equal("root,hw,a,a1,b", Keys(OldAx.GetSubTreePreOrder(t[0])));
            Assert.Equal("a1,a,b,hw,root", Keys(OldAx.GetSubTreePostOrder(t[0])));
            // This copy matches keys from the root's children on and takes no start index; a first
            // key that matches no child gives null.
            Assert.Same(t[3], OldAx.ChildForKeyPath(t[0], new[] { "hw", "a", "a1" }, new IBnNode[0]));
            Assert.Same(t[4], OldAx.ChildForKeyPath(t[0], new[] { "hw", "a" }, new IBnNode[] { t[4] }));
            Assert.Null(OldAx.ChildForKeyPath(t[0], new[] { "x", "a" }, new IBnNode[0]));
            Assert.Same(t[2], OldAx.ChildForKey(t[1], "a", 0));
            // The key path runs from the root down to the node itself.
            Assert.Equal(new[] { "root", "hw", "a" }, OldAx.GetKeyPath(t[2]));
            Assert.Equal("root/hw/", OldAx.GetKeyPathString(t[1]));
            Assert.Same(t[0], OldAx.GetRoot(t[4]));
            // Same lookup from b, read through the older IBnHardware.
            Assert.Equal(OldBusType.LIN, OldAx.GetBusType(t[4]));
        }
    }

    public class TimeSortedLinkedListTests
    {
        private class Stamp : ITimeStamp
        {
            public Stamp(double t) { TimeStamp = t; }
            public double TimeStamp { get; }
            public object Item => this;
        }

        /// <summary>
        /// Enumeration yields TimeSortedLinkedListItem wrappers, which are read here for their time
        /// stamps.
        /// </summary>
        private static double[] Times(ITimeSortedLinkedList list) => list.Cast<TimeSortedLinkedListItem>().Select(i => i.TimeStamp).ToArray();

        [Fact]
        public void AddsInTimeOrderAndSplitsAtALimit()
        {
            var list = new TimeSortedLinkedList();
            foreach (var t in new[] { 3.0, 1, 4, 2, 5, 2 })
                list.Add(new Stamp(t));
            // Out-of-order adds are sorted into place, and both entries at 2 are kept.
            Assert.Equal(new[] { 1.0, 2, 2, 3, 4, 5 }, Times(list));
            Assert.Equal(6, list.Count);

            // Later adds to the list do not reach the copy.
            var copy = list.Copy();
            list.Add(new Stamp(4.5));
            Assert.Equal(new[] { 1.0, 2, 2, 3, 4, 5 }, Times(copy));
            Assert.Equal(6, copy.Count);
            Assert.Equal(new[] { 1.0, 2, 2, 3, 4, 4.5, 5 }, Times(list));

            // Remove moves every entry at or before the limit, 2 included, out of the list and
            // returns those entries as a new list.
            var removed = list.Remove(2);
            Assert.Equal(new[] { 1.0, 2, 2 }, Times(removed));
            Assert.Equal(new[] { 3.0, 4, 4.5, 5 }, Times(list));
            Assert.Equal((3, 4), (removed.Count, list.Count));
            // A limit before the first entry returns an empty list and leaves all four entries in
            // place.
            Assert.Equal(0, list.Remove(0.5).Count);

            // A limit past the last entry moves everything and leaves the list empty.
            var all = list.Remove(10);
            Assert.Equal(new[] { 3.0, 4, 4.5, 5 }, Times(all));
            Assert.Equal(0, list.Count);

            all.Clear();
            Assert.Equal(0, all.Count);
            Assert.Empty(Times(all));
        }
    }
}
