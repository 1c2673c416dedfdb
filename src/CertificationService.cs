/*
 * Sends certification create, read, update, delete and list requests to a CertificationProxy that
 * the constructor configures from ProxyConfig and the endpoint. Add and Update send freshly built
 * entities that contain only name, weight and, for updates, the id. The CertificationList property
 * runs the asynchronous list call synchronously. Proxy exceptions are not wrapped, and Dispose
 * only drops the proxy reference.
 */
using Galsavel.Sinapsis.Services.Proxy;

using Galsavel.Sinapsis.Core.Audit;

using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;

using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;



using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services
{

    public class CertificationService : ICertificationService
    {
        private CertificationProxy _proxy;
        #region Constructors
        public CertificationService(string endPoint, ProxyConfig proxyConfig)
        {
            // The single proxy instance shared by every method. No argument is checked, so a null
            // proxyConfig throws on the first read below.
            _proxy = new CertificationProxy(true);
         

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

        #endregion
        #region Properties
        public IEnumerable<Certification<Guid>> CertificationList
        {

            get
            {
                // Each read of the property waits synchronously for a fresh, unpaged call (grid
                // options null). Errors come back inside AggregateException because .Result is
                // used.
                return Task.Run(() => GetList()).Result.Data;
            }
        }

        #endregion
        #region Methods
        public async Task<Certification<Guid>> Add(AuditLog auditLog, Certification<Guid> element)
        {

            // CertificationID is left out, so the service receives the default Guid and assigns
            // the real key, which the returned object carries.
            var elementInsert = new Certification<Guid>()
            {
                CertificationName = element.CertificationName,
                CertificationWeight = element.CertificationWeight
            };
            return await _proxy.Add(auditLog, elementInsert);
        }

        public async Task Update(AuditLog auditLog, Certification<Guid> element)
        {

            // The update carries only the id, name and weight, so other properties set by the
            // caller never reach the service.
            var elementUpdate = new Certification<Guid>()
            {
                CertificationID = element.CertificationID,
                CertificationName = element.CertificationName,
                CertificationWeight = element.CertificationWeight

            };
            await _proxy.Update(auditLog, elementUpdate);
        }

        public async Task Delete(AuditLog auditLog,Certification<Guid> element)
        {
            
            // The element goes to the proxy exactly as the caller built it.
            await _proxy.Delete(auditLog,element);
        }

        /// <summary>
        /// There is no audit log here: reads are not passed an AuditLog, while writes are.
        /// </summary>
        public async Task<Certification<Guid>> Get(Guid identifer)
        {

            return await _proxy.Get(identifer);
        }


        public async Task<GridResult<Certification<Guid>>> GetList(GridOptions gridOptions = null)
        {
            
            return  await _proxy.GetList(gridOptions);
        }


        #endregion
        #region Dispose
        // Para detectar llamadas redundantes
        private bool disposedValue;
        /// <summary>
        /// Once disposedValue is set, repeated calls are no-ops. After the first call the null
        /// proxy makes every method throw NullReferenceException.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                _proxy = null;

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed, as the dispose pattern requires after explicit cleanup.
            GC.SuppressFinalize(this);
        }
        #endregion

    }




}
