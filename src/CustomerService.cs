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
    /// Client-side wrapper around one CustomerProxy. Every member forwards to it with the caller's
    /// AuditLog.
    /// </summary>
    public class CustomerService : ICustomerService, IDisposable
    {
        /// <summary>
        /// Inicializa un nuevo objeto de la clase <see cref="CustomerService"/> class.
        /// </summary>
        /// <param name="endPoint">The end point.</param>
        /// <param name="proxyConfig">The proxy config.</param>
        public CustomerService(string endPoint, ProxyConfig proxyConfig)
        {
            // The proxy is created and fully configured before any method can use it. proxyConfig
            // must not be null.
            this._proxy = new CustomerProxy(true);
            this._proxy.EndPointService = endPoint;
            this._proxy.ServiceUser = proxyConfig.UserName;
            this._proxy.ServicePass = proxyConfig.Password;

            // Each transport limit and timeout is copied by hand. Settings added to ProxyConfig
            // are ignored until copied here.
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
        /// Gets the list.
        /// </summary>
        /// <param name="auditLog">Audit log.</param>
        /// <returns>
        /// Data Relevant
        /// </returns>
        private async Task<GridResult<Customer<Guid>>> GetList(AuditLog auditLog)
        {
            // Within this class, GetList(auditLog) resolves to this overload, since C# prefers the
            // candidate that omits no optional argument. Outside callers cannot see it and get the
            // public one.
            return await this._proxy.GetList(auditLog, null);
        }

        /// <summary>
        /// Customer List Paginada.
        /// </summary>
        /// <value>
        /// The customer.
        /// </value>
        public async Task<GridResult<Customer<Guid>>> GetListCustomer(AuditLog auditLog, GridOptions gridOptions = null)
        {
            // Same proxy call as the public GetList. Both names return the same data.
            return await this._proxy.GetList(auditLog, gridOptions);
        }

        /// <summary>
        /// Gets the proxy.
        /// </summary>
        /// <value>
        /// The proxy.
        /// </value>
        private CustomerProxy _proxy;

        /// <summary>
        /// Adds the specified element.
        /// </summary>
        /// <param name="auditLog">Audit log.</param>
        /// <param name="element">The element.</param>
        /// <returns>
        /// Data Relevant
        /// </returns>
        public async Task<Customer<Guid>> Add(AuditLog auditLog, Customer<Guid> element)
        {
            // Only the listed fields are sent. CustomerID and anything else on the caller's object
            // are left out of the new record.
            Customer<Guid> customer = new Customer<Guid>()
            {
                CustomerTINNumber = element.CustomerTINNumber,
                CustomerName = element.CustomerName,
                CorporateSector = element.CorporateSector,
                CustomerState = element.CustomerState,
                IntegrationMode = element.IntegrationMode,
                CustomerViePlatformIntegrationURI = element.CustomerViePlatformIntegrationURI
            };

            return await this._proxy.Add(auditLog, customer);
        }

        /// <summary>
        /// Updates the specified element.
        /// </summary>
        /// <param name="auditLog">Audit log.</param>
        /// <param name="element">The element.</param>
        /// <returns>
        /// A Task
        /// </returns>

        public async Task Update(AuditLog auditLog, Customer<Guid> element)
        {
            // Same fields as Add plus CustomerID, which selects the record to change. The two
            // lists must stay in step, or updates will drop a field.
            Customer<Guid> customer = new Customer<Guid>()
            {
                CustomerID = element.CustomerID,
                CustomerTINNumber = element.CustomerTINNumber,
                CustomerName = element.CustomerName,
                CorporateSector = element.CorporateSector,
                CustomerState = element.CustomerState,
                IntegrationMode = element.IntegrationMode,
                CustomerViePlatformIntegrationURI = element.CustomerViePlatformIntegrationURI
            };

            await this._proxy.Update(auditLog, customer);
        }

        /// <summary>
        /// Deletes the specified element.
        /// </summary>
        /// <param name="auditLog">Audit log.</param>
        /// <param name="element">The element.</param>
        /// <returns>
        /// A Task
        /// </returns>
        public async Task Delete(AuditLog auditLog, Customer<Guid> element)
        {
            // The caller's object is sent as it is, not a rebuilt copy.
            await this._proxy.Delete(auditLog, element);
        }

        /// <summary>
        /// Gets the by identifier.
        /// </summary>
        /// <param name="identifer">The identifier.</param>
        /// <returns>
        /// Data Relevant
        /// </returns>
        public async Task<Customer<Guid>> Get(AuditLog auditLog, Guid identifer)
        {
            return await this._proxy.Get(auditLog, identifer);
        }

        /// <summary>
        /// Gets the list.
        /// </summary>
        /// <param name="gridOptions">The Grid Options.</param>
        /// <returns>Data Relevant</returns>
        public async Task<GridResult<Customer<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null)
        {
            return await this._proxy.GetList(auditLog, gridOptions);
        }

        #region Métodos Liberar Recursos

        private bool disposedValue = false;

        /// <summary>
        /// Metodo creado por la interfaz IDisposable para liberar recursos
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Only the first call has an effect. Afterwards _proxy is null, and other members
            // throw NullReferenceException.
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
            // No finalizer is declared. The call keeps the pattern correct for subclasses that add
            // one.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
