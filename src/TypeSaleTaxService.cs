/*
 * Serves the UI layer's requests on sales tax types by forwarding them to a TypeSaleTaxProxy built
 * in the constructor. The proxy receives its endpoint, user name, password, buffer and reader
 * quotas and its open, close, send and receive timeouts from ProxyConfig before any call is made.
 * Add sends the name, percent and state without an ID, Update adds the ID, and Delete sends the
 * caller's object unchanged. Get and GetList take no AuditLog.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services
{
    public class TypeSaleTaxService : ITypeSaleTaxService, IDisposable
    {
        TypeSaleTaxProxy _proxy;

        public TypeSaleTaxService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new TypeSaleTaxProxy(true);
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

        #region Implement Interface ITypeSaleTaxService

        /// <summary>
        /// Blocks on GetList with default options through Task.Run and returns only its Data. A
        /// null GridResult makes the getter throw NullReferenceException, and a failure in the
        /// remote call surfaces as an AggregateException.
        /// </summary>
        public IEnumerable<TypeSaleTax<Guid>> TypeSaleTaxList { get { return Task.Run(() => GetList()).Result.Data; } }

        public async Task<TypeSaleTax<Guid>> Add(AuditLog auditLog, TypeSaleTax<Guid> element)
        {
            // TypeSaleTaxPercent is passed through as given; this class applies no range check to
            // the percent.
            var data = new TypeSaleTax<Guid>
            {
                TypeSaleTaxName = element.TypeSaleTaxName,
                TypeSaleTaxPercent = element.TypeSaleTaxPercent,
                TypeSaleTaxState = element.TypeSaleTaxState

            };
            return await _proxy.Add(auditLog, data);
        }

        public async Task Update(AuditLog auditLog, TypeSaleTax<Guid> element)
        {
            // Copies the same fields as Add plus TypeSaleTaxID; without the ID in the copy, the
            // proxy would receive a tax type whose ID is left at its default.
            var data = new TypeSaleTax<Guid>
            {
                TypeSaleTaxID = element.TypeSaleTaxID,
                TypeSaleTaxName = element.TypeSaleTaxName,
                TypeSaleTaxPercent = element.TypeSaleTaxPercent,
                TypeSaleTaxState = element.TypeSaleTaxState

            };
            await _proxy.Update(auditLog, data);
        }

        public async Task Delete(AuditLog auditLog, TypeSaleTax<Guid> element)
        {
            await _proxy.Delete(auditLog, element);
        }

        /// <summary>
        /// Returns whatever the proxy yields for identifer; this class does no lookup or caching of
        /// its own.
        /// </summary>
        public async Task<TypeSaleTax<Guid>> Get(Guid identifer)
        {
            return await _proxy.Get(identifer);
        }

        public async Task<GridResult<TypeSaleTax<Guid>>> GetList(GridOptions gridOptions = null)
        {
            return await _proxy.GetList(gridOptions);
        }
        #endregion

        #region Implement Interface IDisposable
        private bool disposedValue;
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                _proxy = null;
                disposedValue = true;
            }
        }        
        /// <summary>
        /// Public entry point that routes through the virtual overload, so a subclass can add its
        /// cleanup there.
        /// </summary>
        public void Dispose()
        {
            // No cambie este código. Coloque el código de limpieza en el método "Dispose(bool disposing)".
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
