/*
 * Records a lock on a document, found by the DocumentType plus the bare ConcurrenceDocumentID key,
 * with the user, time and lock flag.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.IFF;

namespace Galsavel.Sinapsis.Core.Domain.Concurrence
{
    public class Concurrence<T>
    {
        public T ConcurrenceID { get; set; }
        public DateTime ConcurrenceDate { get; set; }
        public T ConcurrenceDocumentID { get; set; }
        public bool ConcurrenceLock { get; set; }
        public string ConcurrenceUser { get; set; }
        public DocumentType<T> DocumentType { get; set; }
    }
}
