/*
 * Prints each DocumentIndex kind with its two flags and tag, then whether the default value equals
 * Full.
 */
using System;
using System.Collections.Generic;
using ZalviVan.Documents.Postgres;

foreach (var kind in new[] { DocumentIndex.Full, DocumentIndex.Optimized })
{
    Console.WriteLine($"{kind}: IsFull={kind.IsFull} IsOptimized={kind.IsOptimized} Tag={kind.Tag}");
}
Console.WriteLine($"default equals Full: {default(DocumentIndex).Equals(DocumentIndex.Full)}");
var kinds = new List<DocumentIndex> { DocumentIndex.Optimized, DocumentIndex.Full, DocumentIndex.Optimized };
// Both Optimized entries remain after sorting, and the tests expect Full to come first.
kinds.Sort();
Console.WriteLine($"sorted: {string.Join(", ", kinds)}");
