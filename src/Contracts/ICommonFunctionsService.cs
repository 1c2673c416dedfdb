/*
 * Declares one audited call that takes body and email strings, without IDisposable.
 */
using Galsavel.Sinapsis.Core.Audit;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface ICommonFunctionsService
    {

        Task SendEmailSupport(AuditLog auditLog, string Body, string email);

    }

}
