using System;
using System.Collections;

namespace ZalviVan.Documents.Postgres;

/// <summary>
/// What type of index to create
/// </summary>
[Serializable]
public struct DocumentIndex : IEquatable<DocumentIndex>, IStructuralEquatable, IComparable<DocumentIndex>, IComparable, IStructuralComparable
{
    /// <summary>
    /// The default value has tag 0, so it equals and behaves as Full.
    /// </summary>
    internal int _tag;

    internal DocumentIndex(int tag)
    {
        _tag = tag;
    }

    /// <summary>
    /// A GIN index over the entire JSON document
    /// </summary>
    public static DocumentIndex Full => new DocumentIndex(0);

    /// <summary>
    /// A GIN index over the entire JSON document that uses the <c>jsonb_path_ops</c> operator class
    /// </summary>
    public static DocumentIndex Optimized => new DocumentIndex(1);

    /// <summary>
    /// Whether this is a full index
    /// </summary>
    public bool IsFull => Tag == 0;

    /// <summary>
    /// Whether this is an optimized index
    /// </summary>
    public bool IsOptimized => Tag == 1;

    /// <summary>
    /// The numeric tag of this index type
    /// </summary>
    public int Tag => _tag;

    public override string ToString()
    {
        // Any tag other than 0 prints as "Optimized".
        return _tag == 0 ? "Full" : "Optimized";
    }

    public int CompareTo(DocumentIndex obj)
    {
        if (_tag == obj._tag)
        {
            return 0;
        }
        // Tags are only 0 or 1, so the difference is -1 or 1 and Full sorts before Optimized.
        return _tag - obj._tag;
    }

    public int CompareTo(object obj)
    {
        // Unboxing throws when obj is null or not a DocumentIndex.
        return CompareTo((DocumentIndex)obj);
    }

    /// <summary>
    /// The comparer is ignored; ordering matches CompareTo(DocumentIndex).
    /// </summary>
    public int CompareTo(object obj, IComparer comp)
    {
        DocumentIndex other = (DocumentIndex)obj;
        if (_tag == other._tag)
        {
            return 0;
        }
        return _tag - other._tag;
    }

    public int GetHashCode(IEqualityComparer comp)
    {
        return _tag;
    }

    public override int GetHashCode()
    {
        // The hash is the tag, so equal values always hash alike.
        return _tag;
    }

    public bool Equals(object obj, IEqualityComparer comp)
    {
        if (obj is DocumentIndex other)
        {
            return _tag == other._tag;
        }
        return false;
    }

    public bool Equals(DocumentIndex obj)
    {
        return _tag == obj._tag;
    }

    public override bool Equals(object obj)
    {
        // Null or any other type is never equal.
        if (obj is DocumentIndex other)
        {
            return Equals(other);
        }
        return false;
    }
}
