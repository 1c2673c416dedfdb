namespace Galsavel.Sinapsis.Core.Audit
{
    /// <summary>
    /// Who did what, passed with each audited call.
    /// </summary>
    public class AuditLog
    {
    }
}
