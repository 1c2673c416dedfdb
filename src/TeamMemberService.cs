/*
 * Forwards team member operations from the UI layer to a TeamMemberProxy, which the constructor
 * configures once with the endpoint, credentials, message size limits and timeouts. Each of the
 * six operations, including the reads Get, GetList and GetListParent, passes an AuditLog to the
 * proxy. Add and Update copy the same six fields into a new TeamMember, so any other properties of
 * the caller's object never reach the service. After Dispose the proxy reference is null and any
 * call fails with NullReferenceException.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Team;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services
{
    public class TeamMemberService : ITeamMemberService, IDisposable
    {
        TeamMemberProxy _proxy;

        public TeamMemberService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new TeamMemberProxy(true);
            _proxy.EndPointService = endPoint;
            _proxy.ServiceUser = proxyConfig.UserName;
            _proxy.ServicePass = proxyConfig.Password;
            _proxy.maxBufferPoolSize = proxyConfig.maxBufferPoolSize;
            _proxy.maxBufferSize = proxyConfig.maxBufferSize;
            _proxy.maxReceivedMessageSize = proxyConfig.maxReceivedMessageSize;
            _proxy.maxDepth = proxyConfig.maxDepth;
            _proxy.maxStringContentLength = proxyConfig.maxStringContentLength;
            _proxy.maxArrayLength = proxyConfig.maxArrayLength;
            _proxy.maxBytesPerRead = proxyConfig.maxBytesPerRead;
            _proxy.maxNameTableCharCount = proxyConfig.maxNameTableCharCount;
            _proxy.openTimeout = proxyConfig.openTimeout;
            _proxy.closeTimeout = proxyConfig.closeTimeout;
            _proxy.sendTimeout = proxyConfig.sendTimeout;
            _proxy.receiveTimeout = proxyConfig.receiveTimeout;
        }

        #region Implement Interface ITeamMemberService

        /// <summary>
        /// Passes null as the proxy's third argument on every call, so only the audit log and the
        /// identifier change from one call to the next.
        /// </summary>
        public async Task<GridResult<TeamMember<Guid>>> GetListParent(AuditLog auditLog, Guid identifer)
        {
            return await _proxy.GetListParent(auditLog, identifer, null);
        }
        public async Task<TeamMember<Guid>> Add(AuditLog auditLog, TeamMember<Guid> element)
        {
            // TeamMemberID is copied too, so whatever ID the caller set is sent with the new
            // member; Team and TeamFunction are assigned as they stand in element.
            var data = new TeamMember<Guid>
            {
                TeamMemberID = element.TeamMemberID,
                Team = element.Team,
                TeamMemberName = element.TeamMemberName,
                TeamFunction = element.TeamFunction,
                TeamMemberState = element.TeamMemberState,
                TeamMemberAdmin = element.TeamMemberAdmin
            };
            return await _proxy.Add(auditLog, data);
        }

        public async Task Update(AuditLog auditLog, TeamMember<Guid> element)
        {
            // Builds the outgoing member from the same six fields as Add, so a property added to
            // TeamMember must be copied in both initializers or it will not be saved.
            var data = new TeamMember<Guid>
            {
                TeamMemberID = element.TeamMemberID,
                Team = element.Team,
                TeamMemberName = element.TeamMemberName,
                TeamFunction = element.TeamFunction,
                TeamMemberState = element.TeamMemberState,
                TeamMemberAdmin = element.TeamMemberAdmin
            };
            await _proxy.Update(auditLog, data);
        }

        public async Task Delete(AuditLog auditLog, TeamMember<Guid> element)
        {
            // Delete sends the caller's own object with all its fields, rather than the trimmed
            // copy that Add and Update build.
            await _proxy.Delete(auditLog, element);
        }

        public async Task<TeamMember<Guid>> Get(AuditLog auditLog, Guid identifer)
        {
            return await _proxy.Get(auditLog, identifer);
        }

        public async Task<GridResult<TeamMember<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null)
        {
            return await _proxy.GetList(auditLog, gridOptions);
        }
        #endregion

        #region Implement Interface IDisposable
        private bool disposedValue;
        /// <summary>
        /// The disposing flag is not consulted. The first call drops the proxy reference and sets
        /// disposedValue, and any later call does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                _proxy = null;
                disposedValue = true;
            }
        }        
        /// <summary>
        /// Calls the virtual overload with true, then asks the runtime to skip finalization for
        /// this object. That step only has an effect if this type or a subclass declares a
        /// finalizer.
        /// </summary>
        public void Dispose()
        {
            // No cambie este código. Coloque el código de limpieza en el método "Dispose(bool disposing)".
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
