/*
 * Wraps a SupplierCertificationProxy so the UI can manage the certifications held by suppliers.
 * The constructor sets up one proxy from an endpoint and a ProxyConfig, and each operation
 * forwards to it. Add and Update rebuild the entity from four fields before sending it, Delete and
 * the queries pass their arguments unchanged, and SupplierCertificationList returns the unfiltered
 * list synchronously. Dispose drops the proxy, so it must be the last call made on the instance.
 */
using Galsavel.Sinapsis.Core.Domain.Supplier;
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
    public class SupplierCertificationService : ISupplierCertificationService, IDisposable
    {
        /// <summary>
        /// Shared by all operations; once Dispose sets it to null, any further call throws
        /// NullReferenceException.
        /// </summary>
        private SupplierCertificationProxy _proxy;        

        /// <summary>
        /// Copies the endpoint, credentials, size limits, reader quotas and timeouts from
        /// proxyConfig onto the new proxy; proxyConfig is not kept.
        /// </summary>
        public SupplierCertificationService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new SupplierCertificationProxy(true);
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
        /// Calls GetList with no grid options on a thread pool thread and waits on Result, so the
        /// caller blocks, each read repeats the remote call, and errors arrive wrapped in an
        /// AggregateException.
        /// </summary>
        public IEnumerable<SupplierCertification<Guid>> SupplierCertificationList =>
            Task.Run(() => GetList()).Result.Data;

        /// <summary>
        /// Copies the ID, supplier, certification and validity, so a caller-set
        /// SupplierCertificationID is sent with the new record; other fields on element are left
        /// out.
        /// </summary>
        public async Task<SupplierCertification<Guid>> Add(AuditLog auditLog, SupplierCertification<Guid> element)
        {
            return await _proxy.Add(auditLog, new SupplierCertification<Guid>
            {
                SupplierCertificationID = element.SupplierCertificationID,
                Supplier= element.Supplier,
                Certification=element.Certification,
                SupplierCertificationValidity=element.SupplierCertificationValidity
            });
        }

        /// <summary>
        /// Sends the same four fields as Add, with the ID telling the proxy which record to change.
        /// </summary>
        public async Task Update(AuditLog auditLog, SupplierCertification<Guid> element)
        {
            await _proxy.Update(auditLog, new SupplierCertification<Guid>
            {
                SupplierCertificationID = element.SupplierCertificationID,
                Supplier = element.Supplier,
                Certification = element.Certification,
                SupplierCertificationValidity = element.SupplierCertificationValidity
            });
        }

        public async Task Delete(AuditLog auditLog, SupplierCertification<Guid> element)
        {
            await _proxy.Delete(auditLog, element);
        }

        public async Task<SupplierCertification<Guid>> Get(Guid identifer)
        {
            return await _proxy.Get(identifer);
        }

        public async Task<GridResult<SupplierCertification<Guid>>> GetList(GridOptions gridOptions = null)
        {
            return await _proxy.GetList(gridOptions);
        }
        /// <summary>
        /// Forwards to the proxy's GetListByIdOptionOne with the id and grid options unchanged;
        /// what the id filters on is decided by the proxy.
        /// </summary>
        public async Task<GridResult<SupplierCertification<Guid>>> GetListByIdOptionOne(Guid id, GridOptions gridOptions = null)
        {
            return await _proxy.GetListByIdOptionOne(id,gridOptions);

        }

        /// <summary>
        /// Same pass-through as above but to the proxy's paged query by id.
        /// </summary>
        public async Task<GridResult<SupplierCertification<Guid>>> GetListPaginadoById(Guid id, GridOptions gridOptions = null)
        {
            return await _proxy.GetListPaginadoById(id,gridOptions);
        }
        #region IDisposable Support
        private bool disposedValue = false; // To detect redundant calls

        /// <summary>
        /// Releases the proxy reference on the first call and marks disposedValue, so later Dispose
        /// calls do nothing.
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
