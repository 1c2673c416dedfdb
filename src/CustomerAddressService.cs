using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Customer;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;

namespace Galsavel.Sinapsis.UI.Services
{
    /// <summary>
    /// Client-side wrapper around one CustomerAddressProxy. Reads as well as writes take an
    /// AuditLog, which is passed on to the proxy.
    /// </summary>
    public class CustomerAddressService : ICustomerAddressService, IDisposable
    {
        /// <summary>
        /// Inicializa un nuevo objeto de la clase <see cref="CustomerAddressService"/> class.
        /// </summary>
        /// <param name="endPoint">The end point.</param>
        /// <param name="proxyConfig">The proxy config.</param>
        public CustomerAddressService(string endPoint, ProxyConfig proxyConfig)
        {
            // Creating and configuring the proxy in the constructor means no call can reach it
            // half set up. proxyConfig must not be null.
            this._proxy = new CustomerAddressProxy(true);
            this._proxy.EndPointService = endPoint;
            this._proxy.ServiceUser = proxyConfig.UserName;
            this._proxy.ServicePass = proxyConfig.Password;

            // The buffer, reader-quota and timeout values are copied one by one. Any new limit in
            // ProxyConfig must be added here to take effect.
            this._proxy.maxBufferPoolSize = proxyConfig.maxBufferPoolSize;
            this._proxy.maxBufferSize = proxyConfig.maxBufferSize;
            this._proxy.maxReceivedMessageSize = proxyConfig.maxReceivedMessageSize;
            this._proxy.maxDepth = proxyConfig.maxDepth;
            this._proxy.maxStringContentLength = proxyConfig.maxStringContentLength;
            this._proxy.maxArrayLength = proxyConfig.maxArrayLength;
            this._proxy.maxBytesPerRead = proxyConfig.maxBytesPerRead;
            this._proxy.maxNameTableCharCount = proxyConfig.maxNameTableCharCount;
            this._proxy.openTimeout = proxyConfig.openTimeout;
            this._proxy.closeTimeout = proxyConfig.closeTimeout;
            this._proxy.sendTimeout = proxyConfig.sendTimeout;
            this._proxy.receiveTimeout = proxyConfig.receiveTimeout;
        }

        /// <summary>
        /// Gets the proxy.
        /// </summary>
        /// <value>
        /// The proxy.
        /// </value>
        private CustomerAddressProxy _proxy;

        /// <summary>
        /// Adds the specified element.
        /// </summary>
        /// <param name="auditLog">Audit log.</param>
        /// <param name="element">The element.</param>
        /// <returns>Data Relevant</returns>
        public async Task<CustomerAddress<Guid>> Add(AuditLog auditLog, CustomerAddress<Guid> element)
        {
            // The request is rebuilt from a fixed set of fields. CustomerAddressID is not copied,
            // and fields not listed here are never sent.
            CustomerAddress<Guid> customerAddress = new CustomerAddress<Guid>()
            {
                Customer = element.Customer,
                CustomerAddressDescription = element.CustomerAddressDescription,
                Purpose = element.Purpose,
                AddressNumber = element.AddressNumber,
                City = element.City,
                CustomerAddressPrincipal = element.CustomerAddressPrincipal,
                PrincipalForContry = element.PrincipalForContry,
                PostalCode = element.PostalCode
            };

            return await this._proxy.Add(auditLog, customerAddress);
        }

        /// <summary>
        /// Updates the specified element.
        /// </summary>
        /// <param name="auditLog">Audit log.</param>
        /// <param name="element">The element.</param>
        /// <returns>
        /// A Task
        /// </returns>

        public async Task Update(AuditLog auditLog, CustomerAddress<Guid> element)
        {
            // Same fields as Add plus CustomerAddressID, which selects the record to change. A
            // field added to Add must be added here too, or updates will drop it.
            CustomerAddress<Guid> customerAddress = new CustomerAddress<Guid>()
            {
                CustomerAddressID = element.CustomerAddressID,
                Customer = element.Customer,
                CustomerAddressDescription = element.CustomerAddressDescription,
                Purpose = element.Purpose,
                AddressNumber = element.AddressNumber,
                City = element.City,
                CustomerAddressPrincipal = element.CustomerAddressPrincipal,
                PrincipalForContry = element.PrincipalForContry,
                PostalCode = element.PostalCode
            };

            await this._proxy.Update(auditLog, customerAddress);
        }

        /// <summary>
        /// Deletes the specified element.
        /// </summary>
        /// <param name="auditLog">Audit log.</param>
        /// <param name="element">The element.</param>
        /// <returns>
        /// A Task
        /// </returns>
        public async Task Delete(AuditLog auditLog, CustomerAddress<Guid> element)
        {
            // The caller's object is sent as it is, including every field, not a rebuilt copy.
            await this._proxy.Delete(auditLog, element);
        }

        /// <summary>
        /// Gets the by identifier.
        /// </summary>
        /// <param name="identifer">The identifier.</param>
        /// <returns>
        /// Data Relevant
        /// </returns>
        public async Task<CustomerAddress<Guid>> Get(AuditLog auditLog, Guid identifer)
        {
            // Unlike CountryService, single-record reads also carry the audit log.
            return await this._proxy.Get(auditLog, identifer);
        }

        /// <summary>
        /// Gets the list.
        /// </summary>
        /// <param name="gridOptions">The Grid Options.</param>
        /// <returns>Data Relevant</returns>
        public async Task<GridResult<CustomerAddress<Guid>>> GetList(AuditLog auditlog, GridOptions gridOptions = null)
        {
            // gridOptions defaults to null and is passed through unchanged.
            return await this._proxy.GetList(auditlog, gridOptions);
        }

        /// <summary>
        /// Gets the list.
        /// </summary>
        /// <param name="gridOptions">The Grid Options.</param>
        /// <returns>Data Relevant</returns>
        public async Task<GridResult<CustomerAddress<Guid>>> GetListPaginadoById(AuditLog auditLog, Guid id, GridOptions gridOptions = null)
        {
            // id and gridOptions are passed through unchanged, together with the audit log.
            return await this._proxy.GetListPaginadoById(auditLog, id, gridOptions);
        }

        #region Métodos Liberar Recursos

        private bool disposedValue = false;

        /// <summary>
        /// Metodo creado por la interfaz IDisposable para liberar recursos
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Repeat calls are no-ops because of the flag. Once disposed, _proxy is null and any
            // other member throws NullReferenceException.
            if (!this.disposedValue)
            {
                this._proxy = null;
                this.disposedValue = true;
            }
        }

        /// <summary>
        /// Metodo creado por la interfaz IDisposable para liberar recursos
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // No finalizer exists in this class. The call keeps the pattern correct for a subclass
            // that declares one.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
