/*
 * Exercises the file store, audit, event, workbook-protection and support-mail services against
 * the shared backend fixture. Each test builds its service from fixture endpoints, then checks
 * what the service returns or what the backend logged. File-store tests get their service from
 * Files, which points the store at the fixture URL with "contracts" as the configured container
 * and sends audits to the AuditEntity endpoint. File builds the descriptor passed to every store
 * call. The backend logs are shared across tests, so each log check filters on names or addresses
 * made unique with Guid.NewGuid.
 */
using System.Text.Json.Nodes;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.FileManager;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.UI.Services.Configuration;
using OfficeOpenXml;
using Xunit;

namespace Galsavel.Sinapsis.UI.Services.Tests
{
    /// <summary>
    /// Puts the class in the "backend" collection, whose tests xUnit runs one after another rather
    /// than in parallel.
    /// </summary>
    [Collection("backend")]
    public class FilesAndEventsTests
    {
        /// <summary>
        /// Folder where the second test expects an upload whose descriptor has IdFolder equal to
        /// Guid.Empty.
        /// </summary>
        private static readonly Guid DefaultFolder = Guid.Parse("2c4c79c6-2be0-4f50-b460-7e5c09400e00");
        private readonly BackendFixture backend;

        public FilesAndEventsTests(BackendFixture backend) => this.backend = backend;

        private FileManagerService Files(string auditHost = "127.0.0.1") => new FileManagerService(
            new FileManagerConfig { FxGetUrlFileManager = backend.Url, FxFileManager = "FileManager", ContainerName = "contracts" },
            backend.EndPoint("AuditEntity").Replace("127.0.0.1", auditHost), backend.Config());

        /// <summary>
        /// Because data is params, File(c, f, null) binds null to the name and gets an empty
        /// FileData, which is the form the tests use to list a whole folder.
        /// </summary>
        private static FileDescriptor File(string container, Guid folder, string name, params byte[] data) =>
            new FileDescriptor { ContainerName = container, IdFolder = folder, FileName = name, FileData = data };

        [Fact]
        public async Task FileManagerService_keeps_lists_returns_and_deletes_files()
        {
            using var service = Files();
            var folder = Guid.NewGuid();
            await service.Add(new AuditLog(), File("bids", folder, "offer.pdf", 1, 2, 3));
            await service.Add(new AuditLog(), File("bids", folder, "terms.pdf", 4));

            // A null FileName asks for the folder's listing. The names are sorted because the test
            // does not rely on the order the store returns.
            var listed = await service.GetFiles(File("bids", folder, null));
            Assert.Equal(new[] { "offer.pdf", "terms.pdf" }, listed.Select(f => f.FileName).OrderBy(n => n));
            Assert.Equal(new byte[] { 1, 2, 3 }, await service.GetFile(File("bids", folder, "offer.pdf")));

            await service.Delete(new AuditLog(), File("bids", folder, "offer.pdf"));
            Assert.Null(await service.GetFile(File("bids", folder, "offer.pdf")));
            Assert.Equal("terms.pdf", Assert.Single(await service.GetFiles(File("bids", folder, null))).FileName);
        }

        [Fact]
        public async Task An_empty_container_and_folder_take_the_configured_and_default_ones_but_GetDocFile_takes_documents()
        {
            using var service = Files();
            // A fresh name is needed because every upload that leaves the container and folder
            // empty shares one folder.
            var name = Guid.NewGuid() + ".xlsx";
            await service.Add(new AuditLog(), File("", Guid.Empty, name, 7));
            Assert.Contains(await service.GetFiles(File("contracts", DefaultFolder, null)), f => f.FileName == name);

            var folder = Guid.NewGuid();
            await service.Add(new AuditLog(), File("documents", folder, "manual.pdf", 8));
            // With a null container, GetDocFile finds the file uploaded to "documents", while
            // GetFile with the same descriptor answers null.
            Assert.Equal(new byte[] { 8 }, await service.GetDocFile(File(null, folder, "manual.pdf")));
            Assert.Null(await service.GetFile(File(null, folder, "manual.pdf")));
        }

        [Fact]
        public async Task The_audits_of_uploads_and_a_deletion_get_each_file_without_its_bytes()
        {
            // The audits go to another host name than the files, so that they wait for a connection of their own.
            using var service = Files("localhost");
            var first = Guid.NewGuid() + ".pdf";
            var second = Guid.NewGuid() + ".pdf";
            // One descriptor is reused and changed between the calls. The expected audits named
            // first, second, second show that each audit keeps the name the descriptor had when
            // its call was made.
            var file = File("bids", Guid.NewGuid(), first, 1);
            await service.Add(new AuditLog(), file);
            file.FileName = second;
            file.FileData = new byte[] { 2 };
            await service.Add(new AuditLog(), file);
            await service.Delete(new AuditLog(), file);

            // The service does not wait for its audits.
            JsonNode[] audits = null;
            // Reads the log up to 100 times, 50 ms apart (about five seconds), until this test's
            // three audits appear. If they never do, the last read is asserted, so the mismatch
            // shows in the failure.
            for (var i = 0; i < 100; i++)
            {
                // Entries with no file argument, or whose FileName is neither of this test's two
                // names, are dropped, which keeps out audits from other tests.
                audits = (await backend.Log("AuditEntity")).Where(e => (string)e["Arguments"]["file"]?["FileName"] is string name && (name == first || name == second)).ToArray();
                if (audits.Length == 3) break;
                await Task.Delay(50);
            }
            Assert.Equal(new[] { first, second, second }.OrderBy(n => n), audits.Select(a => (string)a["Arguments"]["file"]["FileName"]).OrderBy(n => n));
            Assert.All(audits, a => Assert.Equal("DoAudit", (string)a["Operation"]));
            // The logged descriptor must not carry the bytes, so FileData is either absent or JSON
            // null in every audit.
            Assert.All(audits, a => Assert.Null(a["Arguments"]["file"]["FileData"]));
        }

        [Fact]
        public async Task RegActivityService_lists_the_events_sent_between_two_dates()
        {
            var service = new RegActivityService(new RegActivityConfig
            {
                FxGetUrlRegActivation = backend.EndPoint("RegActivity"), FxGetRegActivation = "RegActivation", FxGetEvents = "GetEvents"
            });
            // Taken before sending, so the window from start to DateTime.Now covers both events
            // and the day ending at start covers neither.
            var start = DateTime.Now;

            await service.SendMessageNotification(new Event());
            await service.SendMessageNotification(new Event());

            Assert.Equal(2, (await service.GetEvents(start, DateTime.Now)).Count());
            Assert.Empty(await service.GetEvents(start.AddDays(-1), start));
        }

        [Fact]
        public async Task GeneralService_gives_back_a_workbook_that_opens_only_with_the_password_of_its_setting()
        {
            // The workbook is saved unprotected with one known cell, so a successful open below
            // can be checked by that content.
            var stream = new MemoryStream();
            using (var package = new ExcelPackage())
            {
                package.Workbook.Worksheets.Add("Prices").Cells["A1"].Value = "secret";
                package.SaveAs(stream);
            }
            using var service = new GeneralService("workbook-setting");

            var bytes = await service.SetSecuritytoXLS(stream);

            // Opening with no password, and with a different one, both throw, which shows the
            // returned bytes are protected. Opening with the constructor's string succeeds.
            Assert.ThrowsAny<Exception>(() => new ExcelPackage(new MemoryStream(bytes)));
            Assert.ThrowsAny<Exception>(() => new ExcelPackage(new MemoryStream(bytes), "password"));
            using var opened = new ExcelPackage(new MemoryStream(bytes), "workbook-setting");
            Assert.Equal("secret", opened.Workbook.Worksheets["Prices"].Cells["A1"].Value);
        }

        [Fact]
        public async Task CommonFunctionsService_sends_the_support_mail()
        {
            var service = new CommonFunctionsService(backend.EndPoint("CommonFunctions"), backend.Config());
            // A unique address lets Assert.Single pick this test's mail out of the shared
            // CommonFunctions log.
            var email = Guid.NewGuid() + "@example.com";

            await service.SendEmailSupport(new AuditLog(), "The report does not open", email);

            var sent = Assert.Single(await backend.Log("CommonFunctions"), e => (string)e["Arguments"]["email"] == email);
            Assert.Equal("SendEmailSupport", (string)sent["Operation"]);
            Assert.Equal("The report does not open", (string)sent["Arguments"]["Body"]);
        }
    }
}
