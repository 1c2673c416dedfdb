/*
 * Serves company license types through ICompanyTypeLicenseService by delegating to one remote
 * CompanyTypeLicenseProxy, which the constructor configures from the endpoint and ProxyConfig.
 * Add, Update and Delete take an AuditLog, but Get and GetList do not. TypeLicenseList gives a
 * blocking, synchronous view of GetList for callers that cannot await. Dispose removes the proxy
 * reference, so the service is unusable afterwards.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxy;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services
{
    public class CompanyTypeLicenseService : ICompanyTypeLicenseService, IDisposable
    {
        /// <summary>
        /// This is nulled by Dispose. Any call made after that, including a read of
        /// TypeLicenseList, throws NullReferenceException.
        /// </summary>
        private CompanyTypeLicenseProxy _proxy;
        private bool disposedValue;


        /// <summary>
        /// proxyConfig must be non-null, because each setting is read from it here.
        /// </summary>
        public CompanyTypeLicenseService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new CompanyTypeLicenseProxy(true);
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
        /// Each read starts a new GetList call on a thread-pool thread and blocks until it
        /// finishes, with no caching. A failure in the proxy call surfaces as an AggregateException
        /// from Result.
        /// </summary>
        public IEnumerable<CompanyTypeLicense<Guid>> TypeLicenseList => Task.Run(() => GetList()).Result.Data;

        public async Task<CompanyTypeLicense<Guid>> Add(AuditLog auditLog, CompanyTypeLicense<Guid> element)
        {
            // Only NameLicense is copied, so TypeLicenseID goes out at its default.
            var item = new CompanyTypeLicense<Guid>
            {
                NameLicense = element.NameLicense
            };
            return await _proxy.Add(auditLog, item);
        }

        public async Task Update(AuditLog auditLog, CompanyTypeLicense<Guid> element)
        {
            // This copies TypeLicenseID in addition to NameLicense so the proxy can match the
            // existing license type.
            var item = new CompanyTypeLicense<Guid>
            {
                TypeLicenseID = element.TypeLicenseID,
                NameLicense = element.NameLicense

            };
            await _proxy.Update(auditLog, item);
        }

        public async Task Delete(AuditLog auditLog, CompanyTypeLicense<Guid> element)
        {
            // The caller's element is sent as it is.
            await _proxy.Delete(auditLog, element);
        }


        public async Task<CompanyTypeLicense<Guid>> Get(Guid identifer)
        {
            return await _proxy.Get(identifer);
        }

        public async Task<GridResult<CompanyTypeLicense<Guid>>> GetList(GridOptions gridOptions = null)
        {
            return await _proxy.GetList(gridOptions);
        }
        #region destructores
        protected virtual void Dispose(bool disposing)
        {
            // Once the flag is set, later Dispose calls do nothing.
            if (!disposedValue)
            {
                _proxy = null;
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        #endregion
}
}
