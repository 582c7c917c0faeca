/*
 * Checks OrderedSet: insertion order with duplicates refused, positional insert, indexing and
 * removal, range bounds, construction that keeps first occurrences, and the set relations against
 * both another OrderedSet and a List with duplicates, with and without a custom comparer.
 */
using System;
using System.Collections.Generic;
using KerML_Interfaces.Utils;
using Xunit;

namespace KerML_Interfaces.Tests
{
    public class OrderedSetTests
    {
        [Fact]
        public void KeepsInsertionOrderAndRejectsDuplicates()
        {
            var set = new OrderedSet<string> { "a", "c" };

            Assert.False(set.Add("a"));
            set.Insert(1, "b");
            // Inserting a value that is already present changes nothing: c stays last, and b,
            // inserted at index 1, sits between a and c.
            set.Insert(0, "c");
            Assert.Equal(new[] { "a", "b", "c" }, set);
            Assert.Equal("b", set[1]);
            Assert.Equal(2, set.IndexOf("c"));
            Assert.Equal(-1, set.IndexOf("z"));
            // Setting index 0 to a value already in the set leaves the set unchanged rather than
            // creating a duplicate.
            set[0] = "c";
            Assert.Equal(new[] { "a", "b", "c" }, set);

            Assert.True(set.Remove("a"));
            Assert.False(set.Remove("a"));
            set.RemoveAt(1);
            Assert.Equal(new[] { "b" }, set);
            // An index past the end throws IndexOutOfRangeException, while GetRange throws
            // ArgumentOutOfRangeException.
            Assert.Throws<IndexOutOfRangeException>(() => set[1]);
        }

        [Fact]
        public void GetRangeStaysInsideTheSet()
        {
            var set = new OrderedSet<int>(new[] { 1, 2, 3, 4, 5 });

            Assert.Equal(new[] { 4, 5 }, set.GetRange(3, 2));
            // Start 4 with count 2 would run past the fifth element, so it throws.
            Assert.Throws<ArgumentOutOfRangeException>(() => set.GetRange(4, 2));
        }

        [Fact]
        public void ACollectionWithDuplicatesKeepsFirstOccurrences()
        {
            // Later duplicates are dropped: 3,1,3,2,1 keeps 3,1,2.
            Assert.Equal(new[] { 3, 1, 2 }, new OrderedSet<int>(new[] { 3, 1, 3, 2, 1 }));
        }

        [Fact]
        public void SetRelationsAgainstAnOrderedSetAndAList()
        {
            var set = new OrderedSet<int>(new[] { 1, 2 });
            var bigger = new OrderedSet<int>(new[] { 2, 1, 3 });

            Assert.True(set.IsSubsetOf(bigger));
            Assert.True(set.IsSubsetOf(new List<int> { 3, 2, 1 }));
            Assert.False(set.IsSubsetOf(new List<int> { 1 }));
            Assert.True(bigger.IsSupersetOf(set));
            Assert.False(set.IsSupersetOf(new List<int> { 1, 3 }));
            Assert.True(set.IsProperSubsetOf(bigger));
            Assert.False(set.IsProperSubsetOf(new OrderedSet<int>(new[] { 1, 2 })));
            // Lists are compared as sets: 1,2,2,3 has an extra 3, so set is a proper subset, while
            // 1,2,2 holds only duplicates and counts as equal.
            Assert.True(set.IsProperSubsetOf(new List<int> { 1, 2, 2, 3 }));
            Assert.False(set.IsProperSubsetOf(new List<int> { 1, 2, 2 }));
            Assert.True(set.SetEquals(new List<int> { 1, 2, 2 }));
            Assert.False(set.SetEquals(new List<int> { 1, 3 }));
            // 1,1 is the set {1}, which set strictly contains.
            Assert.True(set.IsProperSupersetOf(new List<int> { 1, 1 }));
            Assert.False(set.IsProperSupersetOf(new List<int> { 1, 2 }));
            Assert.True(set.Overlaps(bigger));
            Assert.False(set.Overlaps(new List<int> { 4 }));

            // The set's comparer also applies against plain lists, so "A" and "b" match "a" and
            // "B".
            var ignoringCase = new OrderedSet<string>(StringComparer.OrdinalIgnoreCase) { "a", "B" };
            Assert.True(ignoringCase.SetEquals(new List<string> { "A", "b" }));
            Assert.True(ignoringCase.IsSubsetOf(new List<string> { "A", "b", "c" }));
        }
    }
}
