using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Domain.RALLANO;

namespace Galsavel.Sinapsis.UI.Services
{
    /// <summary>
    /// Service class that forwards Country Category Variable operations to the remote proxy
    /// </summary>
    public class CountryCategoryVariableService : ICountryCategoryVariableService
    {
        /// <summary>
        /// The proxy
        /// </summary>
        private CountryCategoryVariableProxy _proxy;

        /// <summary>
        /// Initializes a new instance of the <see cref="CountryCategoryVariableService"/> class.
        /// </summary>
        /// <param name="proxyConfig">The proxy configuration.</param>
        /// <param name="endPoint">The end point.</param>
        public CountryCategoryVariableService(string endPoint, ProxyConfig proxyConfig)
        {
            // The proxy is built and configured here. Settings are copied from proxyConfig once
            // and are not refreshed if the config changes later.
            this._proxy = new CountryCategoryVariableProxy(true);

            this._proxy.EndPointService = endPoint;
            // This is the first read of proxyConfig. A null config throws NullReferenceException
            // and no service is created.
            this._proxy.ServiceUser = proxyConfig.UserName;
            this._proxy.ServicePass = proxyConfig.Password;

            //Parsing configurations, like buffer sizes and timeouts data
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
        /// Gets the Country Category Variable list.
        /// </summary>
        public IEnumerable<CountryCategoryVariable<Guid>> CountryCategoryVariableList
        {
            get
            {

                // This blocks the caller until the list is fetched. GetList runs on a pool thread
                // so it does not resume on the caller's synchronization context. Any failure comes
                // out of Result as an AggregateException.
                var result = Task.Run<GridResult<CountryCategoryVariable<Guid>>>(() =>
                {

                    return GetList();
                }).Result;

                return result.Data;

            }
        }

        /// <summary>
        /// Adds a Country Category Variable asynchronously.
        /// </summary>
        /// <param name="auditLog">The audit log</param>
        /// <param name="element">The element.</param>
        public async Task<CountryCategoryVariable<Guid>> Add(AuditLog auditLog, CountryCategoryVariable<Guid> element)
        {
            // Unlike the other Add methods in these services, the caller's
            // CountryCategoryVariableID is copied and sent on create, together with the variable,
            // category and country.
            CountryCategoryVariable<Guid> countryCategoryVariable = new CountryCategoryVariable<Guid>
            {
                Variable = element.Variable,
                Category = element.Category,
                CountryCategoryVariableID = element.CountryCategoryVariableID,
                Country = element.Country,
            };

            return await this._proxy.Add(auditLog, countryCategoryVariable);
        }

        /// <summary>
        /// Updates the Country Category Variable asynchronously.
        /// </summary>
        /// <param name="auditLog">The audit log</param>
        /// <param name="element">The Element.</param>
        public async Task Update(AuditLog auditLog, CountryCategoryVariable<Guid> element)
        {
            // Update sends exactly the same four fields as Add. A field added to one list needs
            // adding to the other.
            CountryCategoryVariable<Guid> countryCategoryVariable = new CountryCategoryVariable<Guid>
            {
                Variable = element.Variable,
                Category = element.Category,
                CountryCategoryVariableID = element.CountryCategoryVariableID,
                Country = element.Country,
            };

            await this._proxy.Update(auditLog, countryCategoryVariable);
        }

        /// <summary>
        /// Deletes the Country Category Variable asynchronously.
        /// </summary>
        /// <param name="auditLog">The audit log</param>
        /// <param name="element">The element.</param>
        public async Task Delete(AuditLog auditLog, CountryCategoryVariable<Guid> element)
        {
            // The caller's element is forwarded unchanged, with no field copying.
            await this._proxy.Delete(auditLog, element);
        }

        /// <summary>
        /// Get a Country Category Variable by its id asynchronously.
        /// </summary>
        /// <param name="identifer">The identifer.</param>
        public async Task<CountryCategoryVariable<Guid>> Get(Guid identifer)
        {
            return await this._proxy.Get(identifer);
        }

        /// <summary>
        /// Gets the Country Category Variable list asynchronously.
        /// </summary>
        /// <param name="gridOptions">The grid options.</param>
        public async Task<GridResult<CountryCategoryVariable<Guid>>> GetList(GridOptions gridOptions = null)
        {
            return await this._proxy.GetList(gridOptions);
        }

        /// <summary>
        /// Gets the asynchronous list by country.
        /// </summary>
        /// <param name="CountryID">The country identifier.</param>
        /// <param name="gridOptions">The grid options.</param>
        public async Task<GridResult<CountryCategoryVariable<Guid>>> GetListByCountry(Guid CountryID, GridOptions gridOptions = null)
        {
            return await this._proxy.GetListByCountry(CountryID, gridOptions);
        }

        #region IDisposable Support
        private bool disposedValue = false; // To detect redundant calls

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // Disposal only clears the proxy reference. Any later call throws
                // NullReferenceException, and a repeated Dispose is a no-op.
                _proxy = null;

                disposedValue = true;
            }
        }

        /// <summary>
        /// Perform IDisposable Support
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
