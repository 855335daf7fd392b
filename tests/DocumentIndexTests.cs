/*
 * Checks DocumentIndex through xUnit facts: each kind's flags and numeric tag, that
 * default(DocumentIndex) is Full, the ToString names, equality and hashing through plain and
 * structural interfaces, and ordering through three CompareTo forms. Each fact builds its values
 * directly, so no fact depends on another.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Xunit;

namespace ZalviVan.Documents.Postgres.Tests;

/// <summary>
/// One test for each job of DocumentIndex.
/// </summary>
public class DocumentIndexTests
{
    [Fact]
    public void EachKindTellsItself()
    {
        Assert.True(DocumentIndex.Full.IsFull);
        Assert.False(DocumentIndex.Full.IsOptimized);
        Assert.Equal(0, DocumentIndex.Full.Tag);
        Assert.True(DocumentIndex.Optimized.IsOptimized);
        Assert.False(DocumentIndex.Optimized.IsFull);
        Assert.Equal(1, DocumentIndex.Optimized.Tag);
        // The default value, with no kind chosen, must read as Full and carry Full's tag of 0.
        Assert.True(default(DocumentIndex).IsFull);
        Assert.Equal(DocumentIndex.Full, default(DocumentIndex));
    }

    [Fact]
    public void ToStringNamesTheKind()
    {
        Assert.Equal("Full", DocumentIndex.Full.ToString());
        Assert.Equal("Optimized", DocumentIndex.Optimized.ToString());
    }

    [Fact]
    public void EqualityAndHashing()
    {
        IStructuralEquatable full = DocumentIndex.Full;
        IEqualityComparer comparer = EqualityComparer<object>.Default;
        Assert.True(DocumentIndex.Full.Equals(default(DocumentIndex)));
        Assert.False(DocumentIndex.Full.Equals(DocumentIndex.Optimized));
        Assert.True(DocumentIndex.Full.Equals((object)default(DocumentIndex)));
        Assert.False(DocumentIndex.Full.Equals(null));
        // A boxed int 0 holds the same number as Full's tag but is a different type, so Equals
        // must return false.
        Assert.False(DocumentIndex.Full.Equals((object)0));
        Assert.True(full.Equals(default(DocumentIndex), comparer));
        Assert.False(full.Equals(DocumentIndex.Optimized, comparer));
        Assert.False(full.Equals(0, comparer));
        // Structural hashing with the comparer must match the ordinary hash of an equal value.
        Assert.Equal(full.GetHashCode(comparer), default(DocumentIndex).GetHashCode());
        // The default value is the same value as Full, so the set keeps only two entries.
        var set = new HashSet<DocumentIndex> { DocumentIndex.Full, DocumentIndex.Optimized, default };
        Assert.Equal(2, set.Count);
    }

    [Fact]
    public void FullSortsBeforeOptimized()
    {
        var kinds = new List<DocumentIndex> { DocumentIndex.Optimized, DocumentIndex.Full };
        kinds.Sort();
        Assert.Equal(new[] { DocumentIndex.Full, DocumentIndex.Optimized }, kinds);
        // Each of the three comparison entry points must give the same ordering, checked on the
        // same three pairs below.
        var forms = new Func<DocumentIndex, DocumentIndex, int>[]
        {
            (a, b) => a.CompareTo(b),
            (a, b) => a.CompareTo((object)b),
            (a, b) => ((IStructuralComparable)a).CompareTo(b, Comparer<object>.Default),
        };
        foreach (var compare in forms)
        {
            Assert.True(compare(DocumentIndex.Full, DocumentIndex.Optimized) < 0);
            Assert.Equal(0, compare(DocumentIndex.Full, default));
            Assert.True(compare(DocumentIndex.Optimized, DocumentIndex.Full) > 0);
        }
        // CompareTo(object) is expected to throw NullReferenceException for null and
        // InvalidCastException for a value of another type.
        Assert.Throws<NullReferenceException>(() => DocumentIndex.Full.CompareTo(null));
        Assert.Throws<InvalidCastException>(() => DocumentIndex.Full.CompareTo((object)0));
    }
}
