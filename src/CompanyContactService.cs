/*
 * Puts ICompanyContactService in front of a remote company-contact proxy and passes each operation
 * through together with the caller's AuditLog. The constructor creates the single proxy and copies
 * the endpoint, the credentials, the size limits and the timeouts from ProxyConfig onto it. Add
 * and Update rebuild the contact from a fixed list of fields before sending it, while Delete, Get
 * and GetList forward their arguments untouched. After Dispose the proxy reference is gone, and
 * further calls fail.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Company;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services
{
    public class CompanyContactService : ICompanyContactService, IDisposable
    {
        /// <summary>
        /// The constructor sets this once and Dispose sets it to null. Any method called after
        /// disposal throws NullReferenceException.
        /// </summary>
        private CompanyContactProxy _proxy;
        private bool disposedValue;

        /// <summary>
        /// Reading from a null proxyConfig throws here. The proxy gets its settings only at this
        /// point.
        /// </summary>
        public CompanyContactService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new CompanyContactProxy(true);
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


        public async Task<CompanyContact<Guid>> Add(AuditLog auditLog, CompanyContact<Guid> element)
        {
            // CompanyContactID is left out, so the contact is sent with its default ID. Fields of
            // element not named here are dropped from the object that is sent.
            var item = new CompanyContact<Guid>
            {
                CompanyID = element.CompanyID,
                CompanyContactDecripcion = element.CompanyContactDecripcion,
                ContactType = element.ContactType,
                CompanyContactAdress = element.CompanyContactAdress,
                CompanyContactNumber = element.CompanyContactNumber,
                CompanyContactPrincipal = element.CompanyContactPrincipal,
            };
            return await _proxy.Add(auditLog, item);
        }

        public async Task Update(AuditLog auditLog, CompanyContact<Guid> element)
        {
            // This carries CompanyContactID across, unlike Add, so the proxy can identify the
            // existing contact. Every unlisted property arrives at its default value.
            var item = new CompanyContact<Guid>
            {
                CompanyContactID = element.CompanyContactID,
                CompanyID = element.CompanyID,
                CompanyContactDecripcion = element.CompanyContactDecripcion,
                ContactType = element.ContactType,
                CompanyContactAdress = element.CompanyContactAdress,
                CompanyContactNumber = element.CompanyContactNumber,
                CompanyContactPrincipal = element.CompanyContactPrincipal,

            };
            await _proxy.Update(auditLog, item);
        }
        public async Task Delete(AuditLog auditLog, CompanyContact<Guid> element)
        {
            // The original element is sent unchanged, including fields that Update and Add would
            // drop.
            await _proxy.Delete(auditLog, element);
        }



        public async Task<CompanyContact<Guid>> Get(AuditLog auditLog, Guid identifer)
        {
            return await _proxy.Get(auditLog, identifer);
        }

        public async Task<GridResult<CompanyContact<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null)
        {
            return await _proxy.GetList(auditLog, gridOptions);
        }
        #region destructores
        protected virtual void Dispose(bool disposing)
        {
            // Guarding on this flag lets Dispose run more than once without effect.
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
