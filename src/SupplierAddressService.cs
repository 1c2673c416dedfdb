/*
 * Wraps a SupplierAddressProxy so the UI can list, page, add, update, delete and fetch supplier
 * addresses. The constructor configures one proxy from an endpoint and a ProxyConfig, and each
 * method forwards to it. Add and Update rebuild the entity from a fixed set of fields before
 * sending it, while Delete and the queries pass their arguments unchanged. SupplierAddressList
 * blocks to return the unfiltered list, and Dispose releases the proxy so no further calls can
 * succeed.
 */
using Galsavel.Sinapsis.Core.Domain.Supplier;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;

namespace Galsavel.Sinapsis.UI.Services
{
    public class SupplierAddressService : ISupplierAddressService, IDisposable
    {
        /// <summary>
        /// Created in the constructor and set to null by Dispose; no member checks it for null.
        /// </summary>
        private SupplierAddressProxy _proxy;        

        /// <summary>
        /// The endpoint, credentials, size and reader quota limits, and timeouts are copied from
        /// proxyConfig only here.
        /// </summary>
        public SupplierAddressService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new SupplierAddressProxy(true);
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
        /// Blocks the calling thread while GetList runs on the thread pool with null grid options;
        /// every read repeats the remote call, and errors come back wrapped in an
        /// AggregateException.
        /// </summary>
        public IEnumerable<SupplierAddress<Guid>> SupplierAddressList =>
            Task.Run(() => GetList()).Result.Data;

        /// <summary>
        /// Eight fields are copied but SupplierAddressID is not, so the entity sent carries a
        /// default Guid ID whatever the caller set; any field outside these eight is also not sent.
        /// </summary>
        public async Task<SupplierAddress<Guid>> Add(AuditLog auditLog, SupplierAddress<Guid> element)
        {
            return await _proxy.Add(auditLog, new SupplierAddress<Guid>
            {
                Supplier = element.Supplier,
                SupplierAddressDescription=element.SupplierAddressDescription,
                Purpose =element.Purpose,
                AddressNumber=element.AddressNumber,
                City=element.City,
                SupplierAddressPrincipal=element.SupplierAddressPrincipal,
                PrincipalForContry=element.PrincipalForContry,
                PostalCode=element.PostalCode
            });
        }

        /// <summary>
        /// Sends the same eight fields as Add plus SupplierAddressID, which tells the proxy which
        /// address to change.
        /// </summary>
        public async Task Update(AuditLog auditLog, SupplierAddress<Guid> element)
        {
            await _proxy.Update(auditLog, new SupplierAddress<Guid>
            {
                SupplierAddressID=element.SupplierAddressID,
                Supplier = element.Supplier,
                SupplierAddressDescription = element.SupplierAddressDescription,
                Purpose = element.Purpose,
                AddressNumber = element.AddressNumber,
                City = element.City,
                SupplierAddressPrincipal = element.SupplierAddressPrincipal,
                PrincipalForContry = element.PrincipalForContry,
                PostalCode = element.PostalCode
            });
        }

        /// <summary>
        /// The element is sent as is here, so unlike Add and Update every field the caller set
        /// reaches the proxy.
        /// </summary>
        public async Task Delete(AuditLog auditLog, SupplierAddress<Guid> element)
        {
            await _proxy.Delete(auditLog, element);
        }

        public async Task<SupplierAddress<Guid>> Get(Guid identifer)
        {
            return await _proxy.Get(identifer);
        }

        public async Task<GridResult<SupplierAddress<Guid>>> GetList(GridOptions gridOptions = null)
        {
            return await _proxy.GetList(gridOptions);
        }

        /// <summary>
        /// Passes id and gridOptions to the proxy's paged query by id; how id narrows the result is
        /// decided by the proxy.
        /// </summary>
        public async Task<GridResult<SupplierAddress<Guid>>> GetListPaginadoById(Guid id, GridOptions gridOptions = null)
        {
            return await _proxy.GetListPaginadoById(id,gridOptions);
        }

        #region IDisposable Support
        private bool disposedValue = false; // To detect redundant calls

        /// <summary>
        /// Releases the proxy reference once and records it in disposedValue, so repeated Dispose
        /// calls have no further effect.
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
