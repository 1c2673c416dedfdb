/*
 * Gives the UI layer add, update, delete, get and list operations on teams by awaiting the
 * matching methods of a TeamProxy. The constructor creates that proxy and copies the endpoint,
 * credentials, buffer and reader limits and the four timeouts from ProxyConfig, so these settings
 * are fixed for the life of the service. Every operation takes an AuditLog and hands it to the
 * proxy unchanged. Add and Update rebuild the team from a few fields, while Delete sends the
 * caller's object.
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
    public class TeamService : ITeamService, IDisposable
    {
        TeamProxy _proxy;

        public TeamService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new TeamProxy(true);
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

        #region Implement Interface ITeamService

        public async Task<Team<Guid>> Add(AuditLog auditLog, Team<Guid> element)
        {
            // TeamID is not copied on Add, so the outgoing team carries only its name, member ID
            // and state.
            var data = new Team<Guid>
            {
                TeamName = element.TeamName,
                TeamMemberID = element.TeamMemberID,
                TeamState = element.TeamState

            };
            return await _proxy.Add(auditLog, data);
        }

        public async Task Update(AuditLog auditLog, Team<Guid> element)
        {
            // Update includes TeamID alongside the three fields that Add sends; any other property
            // of element is dropped.
            var data = new Team<Guid>
            {
                TeamID = element.TeamID,
                TeamName = element.TeamName,
                TeamMemberID = element.TeamMemberID,
                TeamState = element.TeamState
            };
            await _proxy.Update(auditLog, data);
        }

        public async Task Delete(AuditLog auditLog, Team<Guid> element)
        {
            await _proxy.Delete(auditLog, element);
        }

        public async Task<Team<Guid>> Get(AuditLog auditLog, Guid identifer)
        {
            return await _proxy.Get(auditLog, identifer);
        }

        /// <summary>
        /// gridOptions defaults to null and is forwarded unchanged, so any paging or filtering is
        /// left to the proxy.
        /// </summary>
        public async Task<GridResult<Team<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null)
        {
            return await _proxy.GetList(auditLog, gridOptions);
        }
        #endregion

        #region Implement Interface IDisposable
        private bool disposedValue;
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // Only the reference is cleared; the proxy itself receives no Dispose or Close
                // call here, and any service call made afterwards throws NullReferenceException.
                _proxy = null;
                disposedValue = true;
            }
        }        
        public void Dispose()
        {
            // No cambie este código. Coloque el código de limpieza en el método "Dispose(bool disposing)".
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
