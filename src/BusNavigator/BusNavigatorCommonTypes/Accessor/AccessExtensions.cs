/*
 * Extension methods that walk a tree of IBnNode and IBnVersionedNode objects through their Parent
 * and Children links. They enumerate subtrees in pre- or post-order, look up a child by key or
 * follow a key path, build the path from a root down to a node with its key string, and read the
 * bus type from the nearest Hardware ancestor. GetBusType climbs through GetReversePath, while
 * GetKeyPath and GetKeyPathString build on GetPath. No state is kept; every result is computed
 * from the node links at call time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using torneTec.BusNavigator.Accessor;
using torneTec.BusNavigator.Data.Model.Configuration.Interfaces;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Accessor
{
    public static class AccessExtensions
    {
        public const string KeyPathDelimiter = "/";
        public const string EscapedKeyPathDelimiter = @"\u002F";

        /// <summary>
        /// The upward walk starts with the node itself. First throws InvalidOperationException when
        /// no node on the way up has ObjectType Hardware; the exception below is thrown only when
        /// one exists but its Object is not an IHardware.
        /// </summary>
        public static torneTec.BusNavigator.Data.Model.Bus.Enums.BusType GetBusType(this IBnNode o)
        {
            var hardware = o.GetReversePath().First(x => x.ObjectType == torneTec.BusNavigator.Accessor.ObjectType.Hardware).Object as IHardware;
            if (hardware == null)
                throw new ArgumentOutOfRangeException("IBnNode " + o.GetDisplayString() + " cannot be mapped to a bustype");
            return hardware.BusType;
        }

        /// <summary>
        /// Yields the node before its descendants, recursing depth-first into each child in
        /// Children order; each level of depth adds one nested iterator that every deeper node
        /// passes through.
        /// </summary>
        public static IEnumerable<IBnNode> GetSubTreePreOrder(this IBnNode n)
        {
            yield return n;
            foreach (var c in n.Children)
                foreach (var ci in c.GetSubTreePreOrder())
                    yield return ci;
        }

        /// <summary>
        /// Every descendant comes out before the node itself, so the first leaf is yielded first,
        /// the starting node last, and children always precede their parent.
        /// </summary>
        public static IEnumerable<IBnNode> GetSubTreePostOrder(this IBnNode n)
        {
            foreach (var c in n.Children)
                foreach (var ci in c.GetSubTreePostOrder())
                    yield return ci;
            yield return n;
        }

        /// <summary>
        /// SingleOrDefault gives null when no child has the key and throws when two or more
        /// siblings share it, so keys must be unique among siblings.
        /// </summary>
        public static IBnNode ChildForKey(this IBnNode h, string key)
        {
            return h.Children.SingleOrDefault(x => x.Key.Equals(key));
        }

        public static IBnVersionedNode ChildForKey(this IBnVersionedNode h, string key, int version)
        {
            return h.GetChildren(version).SingleOrDefault(x => x.GetKey(version).Equals(key));            
        }

        /// <summary>
        /// Descends one child per key and returns null as soon as a step finds no child. The
        /// privileged nodes are indexed by their parent's object type; whenever the current node
        /// has such a type, the privileged node's key replaces the key from the path. Example: if
        /// the node reached after key "A" has the type of P's parent, the next step looks up P's
        /// key instead of "B". ToDictionary throws if two privileged nodes have parents of the same
        /// type.
        /// </summary>
        public static IBnVersionedNode ChildForKeyPath(this IBnVersionedNode o, IEnumerable<string> keyPath, int version, IEnumerable<IBnVersionedNode> privileged)
        {
            IDictionary<torneTec.BusNavigator.Accessor.ObjectType, IBnVersionedNode> keyNodes = privileged.ToDictionary(x => x.GetParent(version).GetObjectType(version), x=>x);
            foreach (string key in keyPath)
            {
                o = o.ChildForKey(keyNodes.ContainsKey(o.GetObjectType(version)) ? keyNodes[o.GetObjectType(version)].GetKey(version) : key, version);
                if (o == null)
                    break;
            }
            return o;
        }

        public static IEnumerable<string> GetKeyPath(this IBnNode bnObject, IBnNode root = null)
        {
            return bnObject.GetPath(root).Select(h => h.Key);
        }

        /// <summary>
        /// The delimiter follows every key, including the last: path A then B gives "A/B/", and an
        /// empty path gives "".
        /// </summary>
        public static string GetKeyPathString(this IBnNode bnObject, IBnNode root = null, string delimiter = AccessExtensions.KeyPathDelimiter)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string key in bnObject.GetKeyPath(root))
            {
                sb.Append(key);
                sb.Append(delimiter);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Inserts each ancestor at the front, so the result runs top-down. A given root is
        /// included and ends the climb; if root is not on the way up, the path reaches the top of
        /// the tree.
        /// </summary>
        public static IEnumerable<IBnNode> GetPath(this IBnNode bnObject, IBnNode root = null)
        {
            List<IBnNode> path = new List<IBnNode>();
            for (; bnObject != null; bnObject = bnObject.Parent)
            {
                path.Insert(0, bnObject);
                if (root != null && bnObject.Equals(root))
                    return path;
            }
            return path;
        }

        public static IEnumerable<IBnNode> GetReversePath(this IBnNode bnObject)
        {
            while (bnObject != null)
            {
                yield return bnObject;
                bnObject = bnObject.Parent;
            }
        }

        /// <summary>
        /// A node with no parent is its own root; a null argument throws NullReferenceException.
        /// </summary>
        public static IBnNode GetRoot(this IBnNode h)
        {
            while (h.Parent != null)
                h = h.Parent;
            return h;
        }
    }
}
