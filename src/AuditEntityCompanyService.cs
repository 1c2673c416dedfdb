namespace Galsavel.Sinapsis.UI.Services
{
    using System.Threading.Tasks;
    using Galsavel.Sinapsis.Core.Audit;
    using Galsavel.Sinapsis.Core.Domain.Membership;
    using Galsavel.Sinapsis.Core.Infrastructure;
    using Galsavel.Sinapsis.Services.Proxies;
    using Galsavel.Sinapsis.UI.Services.Configuration;
    using Galsavel.Sinapsis.UI.Services.Contracts;
    using System;
    using System.Linq;

    /// <summary>
    /// The Audit Entity Service
    /// </summary>
    public class AuditEntityCompanyService : IAuditEntityCompanyService, IDisposable
    {
        /// <summary>
        /// The _proxy
        /// </summary>
        private AuditEntityCompanyProxy _proxy;

        /// <summary>
        /// To detect redundant calls
        /// </summary>
        private bool disposedValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="AuditEntityCompanyService" /> class.
        /// </summary>
        /// <param name="endPoint">Endpoint Server</param>
        /// <param name="proxyConfig"></param>
        public AuditEntityCompanyService(string endPoint, ProxyConfig proxyConfig)
        {
            // These values are copied once, and proxyConfig is not read after construction. A null
            // proxyConfig throws after the proxy is created.
            this._proxy = new AuditEntityCompanyProxy(true);
            this._proxy.EndPointService = endPoint;
            this._proxy.ServiceUser = proxyConfig.UserName;
            this._proxy.ServicePass = proxyConfig.Password;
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
        /// Adds the specified audit log.
        /// </summary>
        /// <param name="auditLog">The audit log.</param>
        /// <param name="element">The element.</param>
        /// <returns>
        /// Task&lt;Entity&gt;.
        /// </returns>
        public async Task<AuditEntityCompany<Guid>> Add(AuditLog auditLog, AuditEntityCompany<Guid> element)
        {
            // The copy keeps the listed values but replaces Company with a new instance that
            // carries only CompanyID, so no other company data is sent. element.Company must not
            // be null, or this throws NullReferenceException before any remote call.
            var tmp = new AuditEntityCompany<Guid>()
            {
                AuditEntity = element.AuditEntity,
                AuditEntityON = element.AuditEntityON,
                AuditEntityAdvance = element.AuditEntityAdvance,
                Company = new Core.Domain.Company.Company<Guid>() { CompanyID = element.Company.CompanyID },
                AuditCompanyID = element.AuditCompanyID,
                Identifier = element.Identifier,
                IsActive = element.IsActive
            };

            return await this._proxy.Add(auditLog, tmp);
        }

        /// <summary>
        /// Updates the specified audit log.
        /// </summary>
        /// <param name="auditLog">The audit log.</param>
        /// <param name="element">The element.</param>
        /// <returns>
        /// Task&lt;Entity&gt;.
        /// </returns>
        public async Task Update(AuditLog auditLog, AuditEntityCompany<Guid> element)
        {
            // Built exactly as in Add, with the same Company rule. Add and Update send the same
            // set of fields, so a field added to one copy belongs in the other too.
            var tmp = new AuditEntityCompany<Guid>()
            {
                AuditEntity = element.AuditEntity,
                AuditEntityON = element.AuditEntityON,
                AuditEntityAdvance = element.AuditEntityAdvance,
                Company = new Core.Domain.Company.Company<Guid>() { CompanyID = element.Company.CompanyID },
                AuditCompanyID = element.AuditCompanyID,
                Identifier = element.Identifier,
                IsActive = element.IsActive
            };

            await this._proxy.Update(auditLog, tmp);
        }

        /// <summary>
        /// Deletes the specified audit log.
        /// </summary>
        /// <param name="auditLog">The audit log.</param>
        /// <param name="element">The element.</param>
        /// <returns>
        /// Task&lt;Entity&gt;.
        /// </returns>
        public async Task Delete(AuditLog auditLog, AuditEntityCompany<Guid> element)
        {
            // Delete passes element whole, including its full Company, unlike Add and Update.
            await this._proxy.Delete(auditLog, element);
        }

        /// <summary>
        /// Gets the specified audit log.
        /// </summary>
        /// <param name="auditLog">The audit log.</param>
        /// <param name="identifer">The identifer.</param>
        /// <returns>
        /// Task&lt;Entity&gt;.
        /// </returns>
        public async Task<AuditEntityCompany<Guid>> Get(AuditLog auditLog, Guid identifer)
        {
            // The audit log goes with the read as well as with changes.
            return await this._proxy.Get(auditLog, identifer);
        }

        /// <summary>
        /// Gets the audit list.
        /// </summary>
        /// <param name="auditLog">The audit log.</param>
        /// <param name="gridOptions">The grid options.</param>
        /// <returns>
        /// Task&lt;GridResult&lt;Entity&gt;&gt;.
        /// </returns>
        public async Task<GridResult<AuditEntityCompany<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null)
        {
            return await this._proxy.GetList(auditLog, gridOptions);
        }

        /// <summary>
        /// Gets the first.
        /// </summary>
        /// <param name="auditLog">The audit log.</param>
        /// <returns>Task&lt;AuditEntityCompany&lt;T&gt;&gt;.</returns>
        public async Task<AuditEntityCompany<Guid>> GetFirst(AuditLog auditLog)
        {
            // Asks for the list with no grid options and takes its first row, or null when the
            // list is empty. Which row is first comes from the proxy's ordering, not from here. A
            // null Data makes FirstOrDefault throw ArgumentNullException.
            return (await GetList(auditLog)).Data.FirstOrDefault();
        }

        /// <summary>
        /// Releases the proxy.
        /// </summary>
        /// <param name="disposing">True when called from Dispose.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposedValue)
            {
                // After this, every call reaches a null proxy and throws NullReferenceException.
                this._proxy = null;
                this.disposedValue = true;
            }
        }

        /// <summary>
        /// Releases the resources of the service.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
