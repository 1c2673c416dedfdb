/*
 * Integration tests that drive the membership, menu, permission, audit and concurrence services
 * against a shared backend fixture. Each test adds records through a service, changes and rereads
 * them to check the change was kept, then deletes them and checks they are gone. Records are told
 * apart by fresh Guids or by the keys returned from Add, not by position, except where GetFirst is
 * compared with the first listed record.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Audit;
using Galsavel.Sinapsis.Core.Domain.Company;
using Galsavel.Sinapsis.Core.Domain.Concurrence;
using Galsavel.Sinapsis.Core.Domain.Membership;
using Xunit;

namespace Galsavel.Sinapsis.UI.Services.Tests
{
    /// <summary>
    /// Joins the xUnit collection named backend, whose BackendFixture reaches the constructor;
    /// classes in one collection don't run in parallel with each other.
    /// </summary>
    [Collection("backend")]
    public class AccessTests
    {
        private readonly BackendFixture backend;
        /// <summary>
        /// xUnit builds a new instance for each test, so each test passes its own AuditLog to every
        /// call it makes.
        /// </summary>
        private readonly AuditLog log = new AuditLog();

        public AccessTests(BackendFixture backend) => this.backend = backend;

        [Fact]
        public async Task RoleService_adds_updates_and_deletes_roles()
        {
            using var service = new RoleService(backend.EndPoint("Role"), backend.Config());

            // The role is added with no key; the test takes the key from the returned Role, so Add
            // must hand back the record with RoleID filled in.
            var role = await service.Add(log, new Role<Guid>());
            await service.Update(log, role);
            Assert.Equal(role.RoleID, (await service.Get(log, role.RoleID)).RoleID);
            Assert.Contains((await service.GetList(log)).Data, r => r.RoleID == role.RoleID);

            await service.Delete(log, role);
            // After Delete, Get by the old key must answer null rather than throw.
            Assert.Null(await service.Get(log, role.RoleID));
        }

        [Fact]
        public async Task MenuService_and_MenuRoleService_keep_menus_and_their_visibility()
        {
            using var menus = new MenuService(backend.EndPoint("Menu"), backend.Config());
            using var menuRoles = new MenuRoleService(backend.EndPoint("MenuRole"), backend.Config());

            var menu = await menus.Add(log, new Menu<Guid> { MenuName = "Bidding" });
            menu.MenuName = "Biddings";
            await menus.Update(log, menu);
            Assert.Equal("Biddings", (await menus.Get(log, menu.MenuID)).MenuName);

            var menuRole = await menuRoles.Add(log, new MenuRole<Guid> { MenuRoleVisible = false });
            menuRole.MenuRoleVisible = true;
            await menuRoles.Update(log, menuRole);
            // The visibility goes from false to true, so the reread shows that the Update was
            // written and not just the default.
            Assert.True((await menuRoles.Get(log, menuRole.MenuRoleID)).MenuRoleVisible);
            Assert.Contains((await menuRoles.GetList(log)).Data, m => m.MenuRoleID == menuRole.MenuRoleID);
            // A fresh Guid that no stored MenuRole holds, so GetMenuRoleRbyRole finds nothing.
            var role = Guid.NewGuid();
            Assert.Empty(await menuRoles.GetMenuRoleRbyRole(log, role, true));
            await backend.Logged("MenuRole", "GetMenuRoleRbyRole", role);

            await menuRoles.Delete(log, menuRole);
            await menus.Delete(log, menu);
            Assert.Null(await menuRoles.Get(log, menuRole.MenuRoleID));
            Assert.Null(await menus.Get(log, menu.MenuID));
        }

        [Fact]
        public async Task DomainEntityService_DomainObjectService_and_DomainObjectRoleService_keep_permissions()
        {
            using var entities = new DomainEntityService(backend.EndPoint("DomainEntity"), backend.Config());
            using var objects = new DomainObjectService(backend.EndPoint("DomainObject"), backend.Config());
            using var permissions = new DomainObjectRoleService(backend.EndPoint("DomainObjectRole"), backend.Config());

            var entity = await entities.Add(log, new DomainEntity<Guid> { DomainEntityName = "Contract" });
            entity.DomainEntityName = "Contracts";
            await entities.Update(log, entity);
            Assert.Equal("Contracts", (await entities.Get(log, entity.DomainEntityID)).DomainEntityName);

            var view = await objects.Add(log, new DomainObject<Guid> { DomainObjectName = "ContractGrid" });
            view.DomainObjectName = "ContractList";
            await objects.Update(log, view);
            Assert.Equal("ContractList", (await objects.Get(log, view.DomainObjectID)).DomainObjectName);

            var permission = await permissions.Add(log, new DomainObjectRole<Guid> { DomainObjectRoleVisible = true });
            permission.DomainObjectRoleEnable = true;
            await permissions.Update(log, permission);
            Assert.True((await permissions.Get(log, permission.DomainObjectRoleID)).DomainObjectRoleEnable);

            // Deletes go from permission to view to entity, the reverse of the order the records
            // were added.
            await permissions.Delete(log, permission);
            await objects.Delete(log, view);
            await entities.Delete(log, entity);
            // Absence is checked through GetList's Data instead of Get.
            Assert.DoesNotContain((await permissions.GetList(log)).Data, p => p.DomainObjectRoleID == permission.DomainObjectRoleID);
            Assert.DoesNotContain((await objects.GetList(log)).Data, o => o.DomainObjectID == view.DomainObjectID);
            Assert.DoesNotContain((await entities.GetList(log)).Data, e => e.DomainEntityID == entity.DomainEntityID);
        }

        [Fact]
        public async Task AuditEntityService_and_AuditEntityCompanyService_keep_what_a_company_audits()
        {
            using var entities = new AuditEntityService(backend.EndPoint("AuditEntity"), backend.Config());
            using var companies = new AuditEntityCompanyService(backend.EndPoint("AuditEntityCompany"), backend.Config());

            var entity = await entities.Add(log, new AuditEntity<Guid> { AuditEntityName = "Bidding", AuditEntityAdvanceApply = true });
            Assert.True((await entities.Get(log, entity.AuditEntityID)).AuditEntityAdvanceApply);
            entity.AuditEntityAdvanceApply = false;
            await entities.Update(log, entity);
            Assert.False((await entities.Get(log, entity.AuditEntityID)).AuditEntityAdvanceApply);
            Assert.Contains((await entities.GetList(log)).Data, e => e.AuditEntityID == entity.AuditEntityID);

            // The company gets a fresh CompanyID and the entity is the one just added, so the
            // record nests two objects.
            var audit = await companies.Add(log, new AuditEntityCompany<Guid> { AuditEntity = entity, Company = new Company<Guid> { CompanyID = Guid.NewGuid() } });
            audit.AuditEntityON = true;
            await companies.Update(log, audit);
            Assert.True((await companies.Get(log, audit.AuditCompanyID)).AuditEntityON);
            // GetFirst must answer the same record that GetList lists first.
            Assert.Equal((await companies.GetList(log)).Data.First().AuditCompanyID, (await companies.GetFirst(log)).AuditCompanyID);

            await companies.Delete(log, audit);
            await entities.Delete(log, entity);
            Assert.Null(await companies.Get(log, audit.AuditCompanyID));
            Assert.Null(await entities.Get(log, entity.AuditEntityID));
        }

        [Fact]
        public async Task ConcurrenceService_locks_a_document_until_the_lock_is_deleted()
        {
            using var service = new ConcurrenceService(backend.EndPoint("Concurrence"), backend.Config());
            // A fresh Guid, so the lookups below match this test's lock and no other record.
            var document = Guid.NewGuid();

            var concurrence = await service.Add(log, new Concurrence<Guid> { ConcurrenceDocumentID = document, ConcurrenceLock = true, ConcurrenceUser = "ana", ConcurrenceDate = DateTime.UtcNow });
            Assert.Equal(concurrence.ConcurrenceID, (await service.GetByDocument(log, document)).ConcurrenceID);
            // GetByCode takes the document id as text and answers a grid; Single holds because
            // only this record carries that Guid.
            Assert.Single((await service.GetByCode(log, document.ToString())).Data);
            Assert.Equal("ana", (await service.Get(log, concurrence.ConcurrenceID)).ConcurrenceUser);

            await service.Delete(log, concurrence);
            // With the lock deleted, the read by document finds nothing and must answer null.
            Assert.Null(await service.GetByDocument(log, document));
        }
    }
}
