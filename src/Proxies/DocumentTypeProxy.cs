/*
 * Remote client for DocumentType<Guid> with the standard operations; it imports Proxies for
 * ProxyBase.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Services.Proxies;

namespace Galsavel.Sinapsis.Services.Proxy
{
    public class DocumentTypeProxy : ProxyBase<DocumentType<Guid>>
    {
        public DocumentTypeProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
