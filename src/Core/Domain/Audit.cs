/*
 * Holds an audited entity's T key, name and advance-apply flag.
 */
namespace Galsavel.Sinapsis.Core.Domain.Audit
{
    public class AuditEntity<T>
    {
        public T AuditEntityID { get; set; }
        public bool AuditEntityAdvanceApply { get; set; }
        public string AuditEntityName { get; set; }
    }
}
