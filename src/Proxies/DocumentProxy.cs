/*
 * Remote client for Document<Guid> with the standard operations; it imports Proxies to reach
 * ProxyBase.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.RALLANO;
using Galsavel.Sinapsis.Services.Proxies;

namespace Galsavel.Sinapsis.Services.Proxy
{
    public class DocumentProxy : ProxyBase<Document<Guid>>
    {
        public DocumentProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
