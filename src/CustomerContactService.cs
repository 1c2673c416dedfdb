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
    /// Client-side wrapper around one CustomerContactProxy. All reads and writes carry an AuditLog
    /// to the proxy.
    /// </summary>
    public class CustomerContactService : ICustomerContactService, IDisposable
    {
        /// <summary>
        /// Inicializa un nuevo objeto de la clase <see cref="CustomerContactService"/> class.
        /// </summary>
        /// <param name="endPoint">The end point.</param>
        /// <param name="proxyConfig">The proxy config.</param>
        public CustomerContactService(string endPoint, ProxyConfig proxyConfig)
        {
            // All proxy settings are applied here, before the service is handed out. A null
            // proxyConfig throws NullReferenceException on the first read.
            this._proxy = new CustomerContactProxy(true);
            this._proxy.EndPointService = endPoint;
            this._proxy.ServiceUser = proxyConfig.UserName;
            this._proxy.ServicePass = proxyConfig.Password;

            // Limits and timeouts are copied field by field. A new ProxyConfig setting must also
            // be copied here.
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
        private async Task<GridResult<CustomerContact<Guid>>> GetList(AuditLog auditLog)
        {
            // Inside this class a call GetList(auditLog) binds to this overload, because C#
            // prefers a candidate that omits no optional parameter. Outside callers cannot see it,
            // so they reach the public overload.
            return await this._proxy.GetList(auditLog, null);
        }

        /// <summary>
        /// Gets the proxy.
        /// </summary>
        /// <value>
        /// The proxy.
        /// </value>
        private CustomerContactProxy _proxy;

        /// <summary>
        /// Adds the specified element.
        /// </summary>
        /// <param name="auditLog">Audit log.</param>
        /// <param name="element">The element.</param>
        /// <returns>
        /// Data Relevant
        /// </returns>
        public async Task<CustomerContact<Guid>> Add(AuditLog auditLog, CustomerContact<Guid> element)
        {
            // The request is rebuilt from a fixed set of fields. CustomerContactID is not copied,
            // and fields not listed here are dropped.
            CustomerContact<Guid> customerContact = new CustomerContact<Guid>()
            {
                CustomerID = element.CustomerID,
                CustomerContactDecripcion = element.CustomerContactDecripcion,
                ContactType = element.ContactType,
                CustomerContactAdress = element.CustomerContactAdress,
                CustomerContactNumber = element.CustomerContactNumber,
                CustomerContactPrincipal = element.CustomerContactPrincipal
            };

            return await this._proxy.Add(auditLog, customerContact);
        }

        /// <summary>
        /// Updates the specified element.
        /// </summary>
        /// <param name="auditLog">Audit log.</param>
        /// <param name="element">The element.</param>
        /// <returns>
        /// A Task
        /// </returns>

        public async Task Update(AuditLog auditLog, CustomerContact<Guid> element)
        {
            // Same fields as Add plus CustomerContactID, which selects the record to change. A
            // field added to one list must be added to the other.
            CustomerContact<Guid> customerContact = new CustomerContact<Guid>()
            {
                CustomerContactID = element.CustomerContactID,
                CustomerID = element.CustomerID,
                CustomerContactDecripcion = element.CustomerContactDecripcion,
                ContactType = element.ContactType,
                CustomerContactAdress = element.CustomerContactAdress,
                CustomerContactNumber = element.CustomerContactNumber,
                CustomerContactPrincipal = element.CustomerContactPrincipal
            };

            await this._proxy.Update(auditLog, customerContact);
        }

        /// <summary>
        /// Deletes the specified element.
        /// </summary>
        /// <param name="auditLog">Audit log.</param>
        /// <param name="element">The element.</param>
        /// <returns>
        /// A Task
        /// </returns>
        public async Task Delete(AuditLog auditLog, CustomerContact<Guid> element)
        {
            // The caller's object is sent unchanged, not rebuilt as in Add and Update.
            await this._proxy.Delete(auditLog, element);
        }

        /// <summary>
        /// Gets the by identifier.
        /// </summary>
        /// <param name="identifer">The identifier.</param>
        /// <returns>
        /// Data Relevant
        /// </returns>
        public async Task<CustomerContact<Guid>> Get(AuditLog auditLog, Guid identifer)
        {
            return await this._proxy.Get(auditLog, identifer);
        }       

        /// <summary>
        /// Gets the list.
        /// </summary>
        /// <param name="gridOptions">The Grid Options.</param>
        /// <returns>Data Relevant</returns>
        public async Task<GridResult<CustomerContact<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null)
        {
            // gridOptions may be left null and is passed through unchanged.
            return await this._proxy.GetList(auditLog, gridOptions);
        }

        /// <summary>
        /// Gets the list.
        /// </summary>
        /// <param name="gridOptions">The Grid Options.</param>
        /// <returns>Data Relevant</returns>
        public async Task<GridResult<CustomerContact<Guid>>> GetListPaginadoById(AuditLog auditLog, Guid id, GridOptions gridOptions = null)
        {
            // id and gridOptions go to the proxy unchanged, together with the audit log.
            return await this._proxy.GetListPaginadoById(auditLog, id, gridOptions);
        }

        #region Métodos Liberar Recursos

        private bool disposedValue = false;

        /// <summary>
        /// Metodo creado por la interfaz IDisposable para liberar recursos
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes Dispose idempotent. After it runs, _proxy is null and any further
            // member call throws NullReferenceException.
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
            // The class declares no finalizer. This keeps the standard pattern for a subclass that
            // adds one.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
