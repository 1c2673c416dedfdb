/*
 * Exposes supplier records to the UI through a SupplierProxy that is built from a ProxyConfig at
 * construction. The caller's Supplier objects go to the proxy directly without a field copy, and
 * Update only makes sure a null SupplierAddress list is never sent. Besides create, update, delete
 * and lookup by id or by TIN, the class offers several filtered grid queries and an evaluation
 * score that the proxy computes for a supplier it has just fetched. The formula calls wrap proxy
 * errors in ApplicationException, while the evaluation call swallows them and returns zero.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Supplier;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services
{
    /// <summary>
    /// Generic SupplierService
    /// </summary>
    public class SupplierService : ISupplierService, IDisposable
    {
        /// <summary>
        /// One proxy serves each service instance. Every method below uses it, and Dispose clears
        /// it.
        /// </summary>
        private SupplierProxy _proxy;

        /// <summary>
        /// Return a list of Supplier
        /// </summary>
        public IEnumerable<Supplier<Guid>> SupplierList
        {
            get
            {
                // This getter blocks: it runs GetList(null) on the thread pool, waits on Result
                // and returns only Data. Errors arrive as an AggregateException.
                return Task.Run(() =>
                {
                    return GetList(null);
                }).Result.Data;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SupplierService"/> class.
        /// </summary>
        /// <param name="endPoint">The end point.</param>
        /// <param name="proxyConfig">The proxy configuration.</param>
        public SupplierService(string endPoint, ProxyConfig proxyConfig)
        {
            // A null proxyConfig makes the constructor throw on the first property read after this
            // line.
            this._proxy = new SupplierProxy(true);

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
        public async Task<Supplier<Guid>> Add(AuditLog auditLog, Supplier<Guid> element)
        {

            // The element is sent as it was received, and no fields are copied or defaulted before
            // the proxy call.
            return await _proxy.Add(auditLog, element);
        }

        public async Task Update(AuditLog auditLog, Supplier<Guid> element)
        {
            // Replaces a null SupplierAddress with an empty list on the caller's element before
            // sending, so the proxy always receives a collection. A list that is not null is left
            // as it is.
            if(element.SupplierAddress==null)
                element.SupplierAddress = new List<SupplierAddress<Guid>>();
            await _proxy.Update(auditLog, element);
        }
        public async Task Delete(AuditLog auditLog, Supplier<Guid> element)
        {
            // Delete sends the caller's element itself to the proxy.
            await _proxy.Delete(auditLog, element);
        }
        public async Task<Supplier<Guid>> Get(Guid identifer)
        {
            return await _proxy.Get(identifer);

        }
        /// <summary>
        /// The argument type picks the overload: a string goes to GetByTIN, and a Guid goes to the
        /// id overload above.
        /// </summary>
        public async Task<Supplier<Guid>> Get(string TIN)
        {
            return await _proxy.GetByTIN(TIN);
        }

        public async Task<GridResult<Supplier<Guid>>> GetList(GridOptions gridOptions = null)
        {

            return await _proxy.GetList(gridOptions);
        }

        public async Task<GridResult<Supplier<Guid>>> GetListByIdTwo(Guid id, GridOptions gridOptions = null)
        {            
            // Forwards the id and the options to the proxy's GetListByIdOptionTwo.
            return await _proxy.GetListByIdOptionTwo(id, gridOptions);
        }

        public async Task<GridResult<Supplier<Guid>>> GetListByOtherValues(Guid identifier, Guid identifier3, string identifier2, GridOptions gridOptions = null)
        {
            // The arguments keep this method's parameter order: identifier, then identifier3, then
            // the string identifier2.
            return await _proxy.GetListByOtherValues(identifier,identifier3,identifier2, gridOptions);
        }

        #region IDisposable Support

        /// <summary>
        /// To detect redundant calls
        /// </summary>
        private bool disposedValue = false;

        /// <summary>
        /// Only the first call clears _proxy, and disposedValue turns any repeat into a no-op.
        /// disposing is not read.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                this._proxy = null;
                disposedValue = true;
            }
        }

        /// <summary>
        /// This code added to correctly implement the disposable pattern.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        public async Task<GridResult<Supplier<Guid>>> GetListSupplier(bool aprobado,GridOptions gridOptions = null)
        {
            // The aprobado flag and the options are passed through, and the proxy decides what the
            // flag selects.
            return await _proxy.GetListSupplier(aprobado, gridOptions);
        }

        public async Task<decimal> GetEvauation(Guid IdSupplier)
        {
            try
            {
                // Makes two remote calls in sequence. Get loads the supplier by IdSupplier, and
                // that object is then handed to Evaluation, so the score is computed only after
                // the fetch completes.
                return await _proxy.Evaluation(await _proxy.Get(IdSupplier));
            }
            catch
            {
                // An exception from either call ends up here and yields 0m. A zero result can
                // therefore mean either a real score of zero or a failure.
                return default(decimal);
            }
        }

        public async Task<Formula> GetFormula()
        {
            try
            {
                return await _proxy.GetFormula();
            }
            catch (Exception error)
            {
                // The caught exception is kept as InnerException, so the proxy's error detail
                // survives the wrap.
                throw new ApplicationException("Error when tried getting the formula", error);
            }
        }

        public async Task SaveFormula(string formula)
        {
            try
            {
                // A failure here is rethrown as an ApplicationException, with the proxy error kept
                // as its InnerException.
                await _proxy.SaveFormula(formula);
            }
            catch (Exception error)
            {
                throw new ApplicationException("Error when tried getting the formula", error);
            }
        }
       
    }
 
}
