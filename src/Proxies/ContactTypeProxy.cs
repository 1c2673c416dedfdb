/*
 * ProxyBase specialised for ContactType<Guid>; its only member is a constructor forwarding
 * useCredentials.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.IFF;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class ContactTypeProxy : ProxyBase<ContactType<Guid>>
    {
        public ContactTypeProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
