/*
 * Extension methods over the IBnNode tree and its versioned counterpart. They find a node's bus
 * type from its hardware ancestor, walk a subtree in pre-order, post-order or breadth-first order,
 * and resolve children by key or by a path of keys. They also build root-first node and key paths.
 * Each versioned overload passes the same version number to every GetChildren, GetKey, GetParent
 * and GetObjectType call, so a lookup reads the tree as it is in that one version.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace torneTec.BusNavigator.Accessor
{
    using Automation;
    using Monitoring.DataService;
    using Monitoring.DataService.Data;
    public static class AccessExtensions
    {
        public const string KEY_PATH_DELIMITER = "/";

        /// <summary>
        /// This is a verbatim string, so it holds the six characters backslash, u, 0, 0, 2, F
        /// rather than a slash.
        /// </summary>
        public const string ESCAPED_KEY_PATH_DELIMITER = @"\u002F";

        #region BusType
        public static BusType GetBusType(this IBnNode o)
        {
            // The walk starts at the node itself. If no ancestor has ObjectType IBnHardware, First
            // throws InvalidOperationException. The exception below is thrown only when the
            // matched object is not an Automation.Internal.IBnHardware.
            var hw = o.GetReversePath().First(x => x.ObjectType == ObjectType.IBnHardware)
                .Object as Automation.Internal.IBnHardware;
            if (hw == null)
            {
                throw new ArgumentOutOfRangeException("IBnNode " + o.GetDisplayString() + " cannot be mapped to a bustype");
            }
            else
            {
                return hw.BusType;
            }
        }
        #endregion

        #region hierarchy traversal
        /// <summary>
        /// Yields each node before its children. For root R with children A (which has child A1)
        /// and B, the order is R, A, A1, B. Each level of depth adds one nested iterator.
        /// </summary>
        public static IEnumerable<IBnNode> GetSubTreePreOrder(this IBnNode n)
        {
            yield return n;
            foreach (var child in n.Children)
            {
                foreach (var subNode in child.GetSubTreePreOrder())
                {
                    yield return subNode;
                }
            }
        }

        /// <summary>
        /// Yields children before their parent. With the same tree the order is A1, A, B, R.
        /// </summary>
        public static IEnumerable<IBnNode> GetSubTreePostOrder(this IBnNode n)
        {
            foreach (var child in n.Children)
            {
                foreach (var subNode in child.GetSubTreePostOrder())
                {
                    yield return subNode;
                }
            }
            yield return n;
        }

        /// <summary>
        /// Visits nodes level by level through a FIFO queue. With the same tree the order is R, A,
        /// B, A1. No recursion is used, so deep trees do not nest iterators.
        /// </summary>
        public static IEnumerable<IBnNode> GetSubTreeBreadthFirstOrder(this IBnNode n)
        { 
            var Q = new Queue<IBnNode>();
            Q.Enqueue(n);

            while (Q.Count > 0)
            { 
                var next = Q.Dequeue();
                yield return next;

                foreach (var child in next.Children)
                {
                    Q.Enqueue(child);
                }
            }
        }



        public static IBnNode ChildForKey(this IBnNode h, string key)
        {
            // Returns null when no child matches. SingleOrDefault throws InvalidOperationException
            // when two children share the key, and a child with a null Key throws on Equals.
            return h.Children.SingleOrDefault(x => x.Key.Equals(key));
        }

        public static IBnVersionedNode ChildForKey(this IBnVersionedNode h, string key, int version)
        {
            return h.GetChildren(version).SingleOrDefault(x => x.GetKey(version).Equals(key));
        }

        public static IBnNode ChildForKeyPath(this IBnNode o,
            IEnumerable<string> keyPath, IEnumerable<IBnNode> privileged)
        {
            // Entries are keyed by the object type of each privileged node's parent. ToDictionary
            // throws if two privileged nodes have parents of the same type.
            IDictionary<ObjectType, IBnNode> privilegedMapping = privileged.ToDictionary(x => x.Parent.ObjectType, x => x);
            foreach (string child in keyPath)
            {
                // When the current node's type has a privileged entry, that node's key replaces
                // the path segment. For example, with keyPath ["a","b"], if the start node's type
                // maps to privileged node p, the first step looks up p.Key instead of "a".
                o = o.ChildForKey(privilegedMapping.ContainsKey(o.ObjectType) ? privilegedMapping[o.ObjectType].Key : child);

                // Stops at the first unresolved step and returns null.
                if (o == null)
                    break;
            }
            return o;
        }

        public static IBnVersionedNode ChildForKeyPath(this IBnVersionedNode o,
            IEnumerable<string> keyPath, int version, IEnumerable<IBnVersionedNode> privileged)
        {
            IDictionary<ObjectType, IBnVersionedNode> privilegedMapping = privileged.ToDictionary(x => x.GetParent(version).GetObjectType(version), x => x);
            foreach (string child in keyPath)
            {
                o = o.ChildForKey(privilegedMapping.ContainsKey(o.GetObjectType(version)) ? privilegedMapping[o.GetObjectType(version)].GetKey(version) : child, version);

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
        /// The delimiter follows every key, including the last. Keys "bus" and "node" give
        /// "bus/node/", and an empty path gives "". Keys that contain the delimiter are not escaped
        /// here.
        /// </summary>
        public static string GetKeyPathString(this IBnNode bnObject, IBnNode root = null, string delimiter = AccessExtensions.KEY_PATH_DELIMITER)
        {
            var sb = new StringBuilder();
            foreach (var x in bnObject.GetKeyPath(root).ToArray())
            {
                sb.Append(x);
                sb.Append(delimiter);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Climbs through Parent links and inserts each node at the front, so the list runs
        /// root-first. If root is given and met, it is the first element. If root is not an
        /// ancestor, the path runs up to the top node.
        /// </summary>
        public static IEnumerable<IBnNode> GetPath(this IBnNode bnObject, IBnNode root = null)
        {
            var l = new List<IBnNode>();
            for (; bnObject != null; bnObject = bnObject.Parent)
            {
                l.Insert(0, bnObject);
                if (root != null && bnObject.Equals(root))
                    return l;
            }
            return l;
        }

        /// <summary>
        /// Lazily yields the node first, then each ancestor up to the top.
        /// </summary>
        public static IEnumerable<IBnNode> GetReversePath(this IBnNode bnObject)
        {
            while (bnObject != null)
            {
                yield return bnObject;
                bnObject = bnObject.Parent;
            }
        }

        /// <summary>
        /// h must not be null. A single node with no parent is its own root.
        /// </summary>
        public static IBnNode GetRoot(this IBnNode h)
        {
            while (h.Parent != null)
                h = h.Parent;
            return h;
        }
        #endregion
    }
}
