/*
 * Checks journal download through the offline proxy against the register process started by
 * RegisterStandIn, and that every journal XML in the Journal folder parses with NavXmlFile. The
 * download test records each DownloadLogProgressChanged event as a (count, index) pair. It
 * compares the names and contents it gets back with the files in that folder, and stops the proxy
 * in finally even when an assertion fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixledex.CashRegister.Offline;
using Ixledex.CashRegisterComm;
using Ixledex.ServiceMain;
using NavXml.Interface;
using NavXml.Xsd;
using Xunit;

namespace Tests.CashRegister
{
    public class JournalDownloadTests
    {
        /// <summary>
        /// The download test compares contents against these files, and the parse test enumerates
        /// them.
        /// </summary>
        private static readonly string JournalFolder = Path.Combine(AppContext.BaseDirectory, "Journal");

        [Fact]
        public void TheJournalsOfTheDateRangeAreDownloadedWithAProgressCallForEach()
        {
            using var register = new RegisterStandIn();
            var callback = new OfflineProxyCallback();
            var progress = new List<(int Count, int Index)>();
            // With two journals in range the expected pairs are (2,1) then (2,2): count is the
            // total and index starts at 1.
            callback.DownloadLogProgressChanged += (count, index) => progress.Add((count, index));
            var proxy = OfflineProxyHandler.Instance.Setup(new TcpClientComm(register.Config), callback, null, null);
            try
            {
                // The range ends at 23:00 of the second day, yet that day's journal is still
                // expected.
                var files = proxy.GetJournals(new DateTime(2026, 11, 3), new DateTime(2026, 11, 4, 23, 0, 0));

                Assert.Equal(new[] { "A12345678_20261103.xml", "A12345678_20261104.xml" }, files.Select(f => f.Name));
                Assert.All(files, f => Assert.Equal(File.ReadAllText(Path.Combine(JournalFolder, f.Name)), f.Content));
                Assert.Equal(new[] { (2, 1), (2, 2) }, progress);
                // A range with no journals gives an empty result, not an exception.
                Assert.Empty(proxy.GetJournals(new DateTime(2026, 11, 5), new DateTime(2026, 11, 6)));
            }
            finally
            {
                OfflineProxyHandler.Instance.Stop(proxy);
            }
        }

        [Fact]
        public void EveryJournalTheStandInShipsParsesWithNavXmlFile()
        {
            var fileNames = Directory.GetFiles(JournalFolder, "*.xml");

            // Three files exist, one more than the download range returns.
            Assert.Equal(3, fileNames.Length);
            foreach (var fileName in fileNames)
            {
                var records = new NavXmlFile(fileName).Records;
                Assert.Contains(records, r => r.Type == NavXmlRecordType.DayOpen);
                Assert.Contains(records, r => r is INavNormal);
                Assert.Contains(records, r => r.Type == NavXmlRecordType.DayClose);
            }
        }
    }
}
