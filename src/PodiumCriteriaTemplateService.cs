/*
 * Serves podium-criteria templates to the UI through a PodiumCriteriaTemplateProxy. The
 * constructor builds that proxy and loads it with the endpoint, credentials, reader quotas and
 * timeouts from ProxyConfig. Writes carry an AuditLog down to the proxy, while Get and GetList do
 * not. Add and Update each rebuild the template from only its ID and name, while Delete hands over
 * the caller's instance. The PodiumCriteriaTemplateList property turns GetList into a blocking
 * call for synchronous callers, and Dispose drops the proxy.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services
{
    public class PodiumCriteriaTemplateService : IPodiumCriteriaTemplateService, IDisposable
    {
        private PodiumCriteriaTemplateProxy _proxy;
        #region IDisposable Support
        private bool disposedValue = false;

        public PodiumCriteriaTemplateService(string endPoint, ProxyConfig proxyConfig)
        {
            // A null proxyConfig throws NullReferenceException on the next read and leaves a proxy
            // with no settings.
            _proxy = new PodiumCriteriaTemplateProxy(true);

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
        /// Task.Run runs GetList without grid options on the thread pool and .Result waits for it.
        /// Each read is therefore a full service call, and failures come back as
        /// AggregateException.
        /// </summary>
        public IEnumerable<PodiumCriteriaTemplate<Guid>> PodiumCriteriaTemplateList => Task.Run(async () => await GetList()).Result.Data;

        public async Task<PodiumCriteriaTemplate<Guid>> Add(AuditLog auditLog, PodiumCriteriaTemplate<Guid> element)
        {
            // The ID set on element is passed along with the name. For example, ID g with name
            // "Standard" reaches the proxy as exactly g and "Standard", and nothing else.
            return await this._proxy.Add(auditLog, new PodiumCriteriaTemplate<Guid>
            {
                PodiumCriteriaTemplateID = element.PodiumCriteriaTemplateID,
                PodiumCriteriaTemplateName = element.PodiumCriteriaTemplateName
            });
        }
        public async Task Update(AuditLog auditLog, PodiumCriteriaTemplate<Guid> element)
        {
            // The template is rebuilt from only its ID and name, so any other data set on element
            // is dropped before the call.
            await this._proxy.Update(auditLog, new PodiumCriteriaTemplate<Guid>
            {
                PodiumCriteriaTemplateID = element.PodiumCriteriaTemplateID,
                PodiumCriteriaTemplateName = element.PodiumCriteriaTemplateName
            });
        }
        public async Task Delete(AuditLog auditLog, PodiumCriteriaTemplate<Guid> element)
        {
            await this._proxy.Delete(auditLog, element);
        }
        public async Task<PodiumCriteriaTemplate<Guid>> Get(Guid identifer)
        {
            return await this._proxy.Get(identifer);
        }
        public async Task<GridResult<PodiumCriteriaTemplate<Guid>>> GetList(GridOptions gridOptions = null)
        {
            return await this._proxy.GetList(gridOptions);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // Later calls hit a null proxy and throw, and the flag set next keeps a repeat
                // Dispose from doing anything.
                _proxy = null;

                disposedValue = true;
            }
        }

        // Este código se agrega para implementar correctamente el patrón descartable.
        public void Dispose()
        {
            // No cambiar este código. Coloque el código de limpieza en Dispose (bool disposing) anterior.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
