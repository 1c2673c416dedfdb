/*
 * Wraps a SalesExperienceProxy for the UI: the constructor configures one proxy from an endpoint
 * and a ProxyConfig, and every operation forwards to it. Add and Update send a freshly built
 * entity that carries only the fields they copy, while Delete, Get and GetList pass their
 * arguments straight through. SalesExperienceList gives a synchronous view of the unfiltered list
 * for callers that cannot await. Dispose releases the proxy reference, after which calls fail.
 */
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxy;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;

namespace Galsavel.Sinapsis.UI.Services
{
    public class SalesExperienceService : ISalesExperienceService, IDisposable
    {
        /// <summary>
        /// Shared by every operation; it is null once Dispose has run, so calls made after that
        /// throw NullReferenceException.
        /// </summary>
        private SalesExperienceProxy _proxy;        

        /// <summary>
        /// All settings are read from proxyConfig once here, before any operation can use the
        /// proxy.
        /// </summary>
        public SalesExperienceService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new SalesExperienceProxy(true);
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

        /// <summary>
        /// Runs GetList with no grid options on a thread pool thread and blocks until it completes,
        /// so each read makes a new remote call; a failure surfaces from Result as an
        /// AggregateException.
        /// </summary>
        public IEnumerable<SalesExperience<Guid>> SalesExperienceList =>
            Task.Run(() => GetList()).Result.Data;

        /// <summary>
        /// Only SalesExperienceVolume is copied, so the entity sent has a default SalesExperienceID
        /// and any other field the caller set is left out.
        /// </summary>
        public async Task<SalesExperience<Guid>> Add(AuditLog auditLog, SalesExperience<Guid> element)
        {
            return await _proxy.Add(auditLog, new SalesExperience<Guid>
            {
                SalesExperienceVolume = element.SalesExperienceVolume
            });
        }

        /// <summary>
        /// The ID is copied so the proxy can find the record to change; the volume is the only
        /// other field sent.
        /// </summary>
        public async Task Update(AuditLog auditLog, SalesExperience<Guid> element)
        {
            await _proxy.Update(auditLog, new SalesExperience<Guid>
            {
                SalesExperienceID = element.SalesExperienceID,
                SalesExperienceVolume = element.SalesExperienceVolume
            });
        }

        public async Task Delete(AuditLog auditLog, SalesExperience<Guid> element)
        {
            await _proxy.Delete(auditLog, element);
        }

        /// <summary>
        /// Unlike Add, Update and Delete, the lookup and list calls take no AuditLog.
        /// </summary>
        public async Task<SalesExperience<Guid>> Get(Guid identifer)
        {
            return await _proxy.Get(identifer);
        }

        public async Task<GridResult<SalesExperience<Guid>>> GetList(GridOptions gridOptions = null)
        {
            return await _proxy.GetList(gridOptions);
        }

        #region IDisposable Support
        private bool disposedValue = false; // To detect redundant calls

        /// <summary>
        /// Releases the proxy reference on the first call only; later calls see disposedValue and
        /// return.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                _proxy = null;
                disposedValue = true;
            }
        }

        // This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
