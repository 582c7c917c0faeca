/*
 * Provides helpers for KerML qualified names and namespace memberships, plus a set that keeps
 * insertion order. Qualified names are split on the "::" separator. If the last segment is wrapped
 * in single quotes, it is unquoted and its escapes are resolved. NamespaceUtils gathers the
 * memberships visible from a namespace by combining its public owned memberships with those
 * reached through public imports. It passes a growing exclusion list into each import and
 * nested-namespace call. The generic NamespaceUtils<T> forwards the name and visibility helpers
 * and uses one static factory per T to create the memberships that attach elements to a namespace.
 * OrderedSet<T> pairs a dictionary with a linked list, so lookups go by key while enumeration and
 * indexing follow list order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using KerML_Interfaces.Root;
using KerML_Interfaces.Root.Namespaces;

namespace KerML_Interfaces.Utils
{
    public class NamespaceUtils
    {
        /// <summary>
        /// Split a qualified name into the qualification and the unqualified name
        /// </summary>
        /// <param name="qualifiedname"></param>
        /// <returns></returns>
        public static string QualificationOf(string qualifiedname)
        {
            string separator = "::";
            // Whitespace-only names are rejected as well as null and empty ones, so no caller
            // receives an empty qualification.
            if (string.IsNullOrWhiteSpace(qualifiedname))
            {
                throw new ArgumentException("Qualified name cannot be null or empty.", nameof(qualifiedname));
            }

            // StringSplitOptions.None keeps empty segments. "A::B::C" gives parts A, B and C, and
            // the first two are joined back as "A::B". A name with no "::" gives one part and a
            // null result.
            var parts = qualifiedname.Split([separator], StringSplitOptions.None);
            if (parts.Length <= 1)
            {
                // there is no qualification
                return null;
            }

            // Join all parts except the last one
            return string.Join(separator, parts, 0, parts.Length - 1);
        }

        /// <summary>
        /// Split a qualified name into the qualification and the unqualified name
        /// </summary>
        /// <param name="qualifiedname"></param>
        /// <returns></returns>
        public static string UnqualifiedNameOf(string qualifiedname)
        {
            string separator = "::";
            if (string.IsNullOrWhiteSpace(qualifiedname))
            {
                throw new ArgumentException("Qualified name cannot be null or empty.", nameof(qualifiedname));
            }

            // An unrestricted name, one that both starts and ends with a single quote, yields what
            // stands between the quotes with its escapes resolved. "A::B" yields "B" unchanged.
            var lastpart = qualifiedname.Split([separator], StringSplitOptions.None).Last();
            // Length > 1 stops a lone "'" from counting as both the opening and the closing quote.
            if (lastpart.Length > 1 && lastpart.StartsWith("'") && lastpart.EndsWith("'"))
            {
                lastpart = UnescapeKerMLName(lastpart.Substring(1, lastpart.Length - 2));
            }
            return lastpart;
        }

        /// <summary>
        /// Walks the string once and turns each backslash plus the character after it into one
        /// output character. \n and \t become newline and tab, and any other escaped character is
        /// kept without its backslash, so "\x" yields "x". A backslash at the very end has nothing
        /// after it and is copied as is.
        /// </summary>
        public static string UnescapeKerMLName(string name)
        {
            var result = new StringBuilder();
            for (int i = 0; i < name.Length; i++)
            {
                if (name[i] == '\\' && i + 1 < name.Length)
                {
                    // Consuming the escaped character here means the loop's own increment moves
                    // past it, so "\\\\" yields a single backslash rather than two.
                    i++; // Skip the backslash
                    switch (name[i])
                    {
                        case 'n':
                            result.Append('\n');
                            break;
                        case 't':
                            result.Append('\t');
                            break;
                        case '\\':
                            result.Append('\\');
                            break;
                        case '\'':
                            result.Append('\'');
                            break;
                        case '"':
                            result.Append('"');
                            break;
                        default:
                            result.Append(name[i]);
                            break;
                    }
                }
                else
                {
                    result.Append(name[i]);
                }
            }
            return result.ToString();
        }


        /// <summary>
        /// Returns visible members of namespace ns, without circularity
        /// - includes the public memberships of the namespace
        /// - all members of its imports (including imports of 'public' imports)
        /// - Namespaces in the excluded set are not visited
        /// </summary>
        /// <param name="excluded"></param>
        /// <returns></returns>
        public static IReadOnlyCollection<IMembership> GetVisibleMembershipsForNamespace(INamespace ns, List<INamespace> excluded, bool isRecursive, bool includeAll)
        {
            List<IMembership> result = [];
            // The current namespace is added to a new list instead of to excluded, so the caller's
            // list is left unchanged. This extended copy is what every import and nested call made
            // from here receives.
            var excludedandthis = excluded.Concat([ns]).ToList();
            if (includeAll)
            {
                // With includeAll, every membership of ns is taken as it is, with no visibility
                // filter and no separate walk over imports.
                result = ns.Membership.ToList();
            } 
            else
            {
                var basic = ns.OwnedMembership.Where(om => om.Visibility == VisibilityKind.Public).ToList();

                // include Owned membership made visible by public imports
                var imported = ns.OwnedImport.Where(oi => oi.Visibility == VisibilityKind.Public).SelectMany(oi => oi.ImportedMemberships(excludedandthis)).ToList();
                // Union drops duplicates, so a membership that is both owned and imported appears
                // once. Owned memberships come first.
                result = basic.Union(imported).ToList();
            }
            
            // When recursing, each owned member that is a namespace and whose owning membership is
            // public adds its own visible memberships. These are computed with the same flags and
            // the extended exclusion list, then unioned after the current result.
            if (!isRecursive)
            {
                // exit when we are not recursing
                return result;
            }

            // process publicly owned namespaces
            return result.Union(ns.OwnedMember.Where(om => om.OwningMembership.Visibility == VisibilityKind.Public).OfType<INamespace>().SelectMany(f => f.VisibleMemberships(excludedandthis, isRecursive, includeAll))).ToList();
        }
    }

    public static class NamespaceUtils<T> 
        where T : KerMLFactoryBase, new()
    {
        /// <summary>
        /// One factory instance exists per closed type NamespaceUtils&lt;T&gt;. It is created when
        /// that type is first used and shared by every call for that T.
        /// </summary>
        private static T factory = new T();

        /// <summary>
        /// The new owning membership becomes an owned relationship of ns, and the element becomes
        /// its owned related element. The element therefore hangs under ns through the membership,
        /// which is returned so the caller can configure it further.
        /// </summary>
        public static IOwningMembership AddOwnedMemberTo(INamespace ns, IElement element)
        {
            var membership = factory.CreateInstanceOfType<IOwningMembership>();
            ns.AddOwnedRelationship(membership);
            membership.AddOwnedRelatedElement(element);
            return membership;
        }

        /// <summary>
        /// Unlike AddOwnedMemberTo, the element is only referenced through MemberElement and is not
        /// made an owned related element of the membership.
        /// </summary>
        public static IMembership AddMemberTo(INamespace ns, IElement element)
        {
            var membership = factory.CreateInstanceOfType<IMembership>();

            ns.AddOwnedRelationship(membership);
            membership.MemberElement = element;

            return membership;
        }

        public static string UnqualifiedNameOf(string qualifiedname)
            => NamespaceUtils.UnqualifiedNameOf(qualifiedname);

        static string UnescapeKerMLName(string name)
            => NamespaceUtils.UnescapeKerMLName(name);

        public static string QualificationOf(string qualifiedname)
            => NamespaceUtils.QualificationOf(qualifiedname);

        public static IReadOnlyCollection<IMembership> GetVisibleMembershipsForNamespace(INamespace ns, List<INamespace> excluded, bool isRecursive, bool includeAll)
            => NamespaceUtils.GetVisibleMembershipsForNamespace(ns, excluded, isRecursive, includeAll);
    }
   
    /// <summary>
    /// Invariant: m_Dictionary and m_LinkedList always hold the same items, each item once, and
    /// every dictionary value is that item's node in the list.
    /// </summary>
    public class OrderedSet<T> : IList<T>, IReadOnlyOrderedSet<T>, IReadOnlyList<T>, IReadOnlySet<T>
    {
        /// <summary>
        /// Keeping each item's node lets Remove unlink it directly instead of searching the list.
        /// </summary>
        private readonly IDictionary<T, LinkedListNode<T>> m_Dictionary;
        private readonly LinkedList<T> m_LinkedList;
        private readonly IEqualityComparer<T> Comparer;
        public OrderedSet() : this(EqualityComparer<T>.Default) { }

        public OrderedSet(IEqualityComparer<T> comparer)
        {
            m_Dictionary = new Dictionary<T, LinkedListNode<T>>(comparer);
            m_LinkedList = new LinkedList<T>();
            Comparer = comparer;
        }

        /// <summary>
        /// Only the first occurrence of each item is kept, so [a, b, a] becomes a, b. When the
        /// input is an ICollection&lt;T&gt;, the dictionary created by this() is replaced by one
        /// presized to the input's count, using the default comparer as before.
        /// </summary>
        public OrderedSet(IEnumerable<T> collection) : this()
        {
            if (collection == null)
                throw new ArgumentNullException("collection");

            var collectionAsCollection = collection as ICollection<T>;
            var capacity = collectionAsCollection != null ? collectionAsCollection.Count : 0;

            m_Dictionary = new Dictionary<T, LinkedListNode<T>>(capacity, EqualityComparer<T>.Default);

            foreach (T item in collection)
            {
                if (!m_Dictionary.ContainsKey(item))
                {
                    LinkedListNode<T> linkedListNode = m_LinkedList.AddLast(item);
                    m_Dictionary[item] = linkedListNode;
                }
            }
        }

        #region IList<T>

        /// <summary>
        /// Count is read from the dictionary. By the invariant, it always equals the list's length.
        /// </summary>
        public int Count => m_Dictionary.Count;
     
        public virtual bool IsReadOnly => m_Dictionary.IsReadOnly;

        public T this[int index]
        {
            get
            {
                if (index >= Count || index < 0)
                    throw new IndexOutOfRangeException();

                // ElementAt walks the list from the start, so indexed reads take time proportional
                // to the index.
                return m_LinkedList.ElementAt(index);
            }
            set
            {
                if (index >= Count || index < 0)
                    throw new IndexOutOfRangeException();

                // A value already present stays where it is and nothing is replaced, as in Insert.
                if (Contains(value))
                    return;

                // Example: with a, b, c, setting [1] = x removes b to leave a, c, then Insert(1,
                // x) gives a, x, c. Setting the last index works because Insert at the new Count
                // falls through to Add.
                T itemAtIndex = this.m_LinkedList.ElementAt(index);
                Remove(itemAtIndex);

                Insert(index, value);
            }
        }

        /// <summary>
        /// Valid indexes run from 0 to Count inclusive, and Count means append. A duplicate item is
        /// ignored silently, and its position stays unchanged.
        /// </summary>
        public void Insert(int index, T item)
        {
            if (index > Count || index < 0)
                throw new ArgumentOutOfRangeException("index");

            if (m_Dictionary.ContainsKey(item))
                return;

            if (index == Count)
            {
                Add(item);
            }
            else
            {
                // Example: with a, b, c, Insert(1, x) walks one step to b's node and links x
                // before it, giving a, x, b, c.
                LinkedListNode<T> nodeFoundAtIndex = m_LinkedList.First;

                for (int i = 0; i < index; i++)
                    nodeFoundAtIndex = nodeFoundAtIndex.Next;

                LinkedListNode<T> newNode = new LinkedListNode<T>(item);
                m_LinkedList.AddBefore(nodeFoundAtIndex, newNode);
                m_Dictionary[item] = newNode;
            }
        }

        void ICollection<T>.Add(T item)
        {
            Add(item);
        }

        /// <summary>
        /// Returns false and leaves the existing position unchanged when the item is already
        /// present. The ICollection&lt;T&gt;.Add path discards this result.
        /// </summary>
        public bool Add(T item)
        {
            if (m_Dictionary.TryGetValue(item, out _))
            {
                return false;
            }

            LinkedListNode<T> linkedListNode = m_LinkedList.AddLast(item);
            m_Dictionary[item] = linkedListNode;

            return true;
        }

        public void Clear()
        {
            m_LinkedList.Clear();
            m_Dictionary.Clear();
        }

        public bool Remove(T item)
        {
            if (!m_Dictionary.TryGetValue(item, out LinkedListNode<T> linkedListNode))
            {
                return false;
            }

            // Both structures are updated together to keep the invariant.
            m_Dictionary.Remove(item);
            m_LinkedList.Remove(linkedListNode);

            return true;
        }

        public void RemoveAt(int index)
        {
            if (index >= Count || index < 0)
                throw new ArgumentOutOfRangeException();

            // Looking up the item by index is a linear walk, and removal then goes through Remove
            // by value.
            T itemAtIndex = this.m_LinkedList.ElementAt(index);
            Remove(itemAtIndex);
        }

        public IEnumerator<T> GetEnumerator()
        {
            // The LinkedList enumerator throws if the set is modified during enumeration.
            return m_LinkedList.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
     

        #region ISet and IReadOnlyOrderedSet

        public bool Contains(T item) => m_Dictionary.ContainsKey(item);

        public void CopyTo(T[] array, int arrayIndex)
        {
            m_LinkedList.CopyTo(array, arrayIndex);
        }

        public IEnumerable<T> GetRange(int startIndex, int count)
        {
            // Example: with Count 5, (3, 2) returns the items at indexes 3 and 4, while (4, 2)
            // throws. The result is copied into a new list, so later changes to the set do not
            // affect it.
            if (startIndex < 0 || count < 0 || startIndex + count > m_LinkedList.Count)
            {
                throw new ArgumentOutOfRangeException("Invalid range specified.");
            }

            List<T> resultList = new();
            var currentNode = this.m_LinkedList.First;

            // Move to the startIndex position
            for (int i = 0; i < startIndex; i++)
            {
                currentNode = currentNode?.Next;
            }

            // Iterate over the range and add elements to the result list
            for (int i = 0; i < count && currentNode != null; i++, currentNode = currentNode.Next)
            {
                resultList.Add(currentNode.Value);
            }

            return resultList;
        }

        public bool IsProperSubsetOf(IEnumerable<T> other)
        {
            if (other is OrderedSet<T> otherCasted)
            {
                // A proper subset needs strictly fewer elements, so this count check can return
                // false before any lookups.
                if (Count >= otherCasted.Count)
                {
                    return false;
                }

                return this.All(otherCasted.Contains);
            }

            // Duplicates in other collapse here. For this = {a} and other = [a, a], the distinct
            // count is 1, which is not more than 1, so the result is false.
            var otherElements = new HashSet<T>(other, Comparer);
            if (otherElements.Count <= Count)
            {
                return false;
            }

            return this.All(otherElements.Contains);
        }

        public bool IsProperSupersetOf(IEnumerable<T> other)
        {
            if (other is OrderedSet<T> otherCasted)
            {
                if (Count <= otherCasted.Count)
                {
                    return false;
                }

                return otherCasted.All(Contains);
            }

            // Every element of other must be in this set, and this set must have more elements
            // than the distinct elements of other.
            int otherCount = 0;
            foreach (T item in new HashSet<T>(other, Comparer))
            {
                otherCount++;
                if (!Contains(item))
                {
                    return false;
                }
            }

            return Count > otherCount;
        }

        public bool IsSubsetOf(IEnumerable<T> other)
        {
            if (other is OrderedSet<T> otherCasted)
            {
                // An empty set yields true for any other. In the general branch,
                // Enumerable.Contains rescans other once for each item of this set.
                return this.All(otherCasted.Contains);
            }

            foreach (T item in this)
            {
                if (!other.Contains(item, Comparer))
                {
                    return false;
                }
            }

            return true;
        }

        public bool IsSupersetOf(IEnumerable<T> other)
        {
            // An empty other yields true, and repeated elements in other are simply checked again.
            foreach (T item in other)
            {
                if (!Contains(item))
                {
                    return false;
                }
            }

            return true;
        }

        public bool Overlaps(IEnumerable<T> other)
        {
            // Stops at the first shared element. An empty other, or an empty set, yields false.
            foreach (T item in other)
            {
                if (Contains(item))
                {
                    return true;
                }
            }

            return false;
        }

        public bool SetEquals(IEnumerable<T> other)
        {
            // This method, SetEquals, compares the elements of two
            // sets for equality, ignoring order.
            if (other is OrderedSet<T> otherCasted)
            {
                // Without the count check, a smaller set whose items all appear in otherCasted
                // would compare equal.
                if (this.Count != otherCasted.Count)
                {
                    return false;
                }

                return this.All(otherCasted.Contains);
            }

            // Each distinct element of other must remove a matching element from this copy of the
            // set. An element not present gives false. Checking the count at the end makes sure
            // every element of this set was matched.
            HashSet<T> remainingElements = new HashSet<T>(this, Comparer);
            int otherCount = 0;
            foreach (T otherElement in new HashSet<T>(other, Comparer))
            {
                if (!remainingElements.Remove(otherElement))
                {
                    return false;
                }

                ++otherCount;
            }

            // Example: this = {a, b} and other = [b, a, b] gives distinct elements b and a, both
            // removed, and otherCount 2 equals Count, so the result is true. Other = [a] gives 1,
            // so the result is false.
            return otherCount == this.Count;
        }

        /// <summary>
        /// A linear scan in list order using the set's comparer, returning -1 when the item is
        /// absent. This is slower than Contains, which only does a key lookup.
        /// </summary>
        public int IndexOf(T item)
        {
            int index = 0;
            foreach (var element in m_LinkedList)
            {
                if (Comparer.Equals(element, item))
                {
                    return index;
                }

                index++;
            }

            return -1;
        }

        #endregion
    }
}
