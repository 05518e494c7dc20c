/*
 * Exercises IOfflineProxy against the register process from RegisterStandIn, and the not-connected
 * failures of the TCP, USB and serial transports. Session opens a proxy, runs the test body and
 * stops the proxy in finally. Two Sessions on one register therefore test that uploads persist
 * across connections. Xml serializes lists with XmlSerializer, so read-back checks compare every
 * serialized property without the message types needing their own equality.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Threading;
using System.Xml.Serialization;
using Ixledex.CashRegister.Messages;
using Ixledex.CashRegister.Offline;
using Ixledex.CashRegisterComm;
using Ixledex.CashRegisterComm.Listeners;
using Xunit;

namespace Tests.CashRegister
{
    public class OfflineProxyTests
    {
        /// <summary>
        /// The list is copied with ToList because the serializer is built for List&lt;T&gt;; an
        /// IList of another concrete type, such as an array, would not match it.
        /// </summary>
        internal static string Xml<T>(IList<T> list)
        {
            var writer = new StringWriter();
            new XmlSerializer(typeof(List<T>)).Serialize(writer, list.ToList());
            return writer.ToString();
        }

        private static void Session(RegisterStandIn register, Action<IOfflineProxy> action)
        {
            var proxy = register.Connect();
            try
            {
                action(proxy);
            }
            finally
            {
                OfflineProxyHandler.Instance.Stop(proxy);
            }
        }

        [Fact]
        public void EveryUploadIsReadBackOnANewSession()
        {
            // The records fill different optional fields, so a field lost on upload or read-back
            // changes the XML and fails the comparison; the second Plu leaves most of its fields
            // at their defaults.
            var plus = new List<Plu> { new Plu { Code = 1, Name = "Kenyér", Price = 350.5m, CollectorCode = 2, VatCode = "A", IsOneItem = true, BarCode = "599", IsProgrammed = true, Unit = "db" }, new Plu { Code = 2, Name = "Tej", Price = 300, VatCode = "B" } };
            var collectors = new List<Collector> { new Collector { Code = 1, Name = "Pékáru", VatCode = "A", MaxValue = 5000 }, new Collector { Code = 2, Name = "Tejtermék", VatCode = "B", Price = 100, PriceFinal = true } };
            var users = new List<User> { new User { Code = 1, Name = "Anna", Password = "1234", ConfirmPassword = "1234", HasPassword = true, MaxDiscount = 10 }, new User { Code = 2, Name = "Béla", MaxExtraCharge = 5 } };
            var vouchers = new List<Voucher> { new Voucher { Name = "Ajándék", Currency = Currency.HUF, MinValue = 1000 }, new Voucher { Name = "Euro", Currency = Currency.EUR, MinValue = 10 } };
            var footer = new List<FooterSimpleText> { new FooterSimpleText { RowNum = 1, Content = "Első" }, new FooterSimpleText { RowNum = 3, Content = "Harmadik" } };
            using var register = new RegisterStandIn();

            // The first session only writes; the second reads through a new proxy on a new
            // connection.
            Session(register, proxy =>
            {
                proxy.SetPlus(plus, true);
                proxy.SetCollectors(collectors);
                proxy.SetUsers(users);
                proxy.SetVouchers(vouchers);
                proxy.SetFooter(footer);
            });

            Session(register, proxy =>
            {
                Assert.Equal(Xml(plus), Xml(proxy.GetPlus()));
                Assert.Equal(Xml(collectors), Xml(proxy.GetCollectors()));
                Assert.Equal(Xml(users), Xml(proxy.GetUsers()));
                Assert.Equal(Xml(vouchers), Xml(proxy.GetVouchers()));
                Assert.Equal(Xml(footer), Xml(proxy.GetFooter()));
                // This test never sets VAT codes, so the five expected codes come from the
                // register without any upload.
                Assert.Equal(new[] { "A", "B", "C", "D", "E" }, proxy.GetVats().Select(v => v.Code));
            });
        }

        [Fact]
        public void PluUploadWithoutDeleteAllKeepsTheProductsItDoesNotName()
        {
            using var register = new RegisterStandIn();

            Session(register, proxy =>
            {
                proxy.SetPlus(new List<Plu> { new Plu { Code = 1, Name = "Régi" }, new Plu { Code = 2, Name = "Marad" } }, true);
                // With deleteAll false the upload merges: code 1 is renamed, code 3 is added and
                // code 2 is kept. The expected order lists the untouched 2 first, then the
                // replaced and new products.
                proxy.SetPlus(new List<Plu> { new Plu { Code = 1, Name = "Új" }, new Plu { Code = 3, Name = "Harmadik" } }, false);

                Assert.Equal(new[] { "2 Marad", "1 Új", "3 Harmadik" }, proxy.GetPlus().Select(p => p.Code + " " + p.Name));
            });
        }

        [Fact]
        public void ReceiptsAreThoseOfTheAskedDate()
        {
            using var register = new RegisterStandIn();

            Session(register, proxy =>
            {
                // A 17:00 time of day still returns that day's two receipts in number order; a day
                // without receipts gives an empty list.
                var receipts = proxy.GetReceipts(new DateTime(2026, 11, 2, 17, 0, 0));
                Assert.Equal(new[] { "NY-0001", "NY-0002" }, receipts.Select(r => r.ReceiptId));
                Assert.Equal(new[] { "Kenyér", "Zöldség" }, receipts[0].Items.Select(i => i.Name));
                Assert.Empty(proxy.GetReceipts(new DateTime(2026, 11, 4)));
            });
        }

        [Fact]
        public void ARefusedSessionThrowsInvalidCredentialException()
        {
            // Any options replace RegisterStandIn's default port arguments, so --port 0 is passed
            // again next to --refuse to keep a TCP listener on a free port.
            using var register = new RegisterStandIn("--port", "0", "--refuse");

            // The refusal comes out of Setup inside Connect as InvalidCredentialException, not as
            // OfflineException.
            Assert.Throws<InvalidCredentialException>(() => register.Connect());
        }

        [Fact]
        public void NothingListeningIsShownAsNotConnected()
        {
            // Binding port 0 and stopping at once yields a loopback port that is most likely
            // unused, so the connect attempt finds nothing listening.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            var e = Assert.Throws<OfflineException>(() => OfflineProxyHandler.Instance.Setup(new TcpClientComm(new TcpClientConfig { Host = "localhost", Port = port }), null, null, null));
            // The type's text is looked up in OfflineExceptionTypeNames, the map the exception
            // type is shown with.
            Assert.Equal(OfflineExceptionType.PLUNotConnectedException, e.Type);
            Assert.Equal("A pénztárgép nincs csatlakoztatva!", OfflineExceptionTypeHelper.OfflineExceptionTypeNames[e.Type]);
        }

        [Fact]
        public void UsbListenerListsNoRegisterWithoutADevice()
        {
            // The test expects no USB register to be attached to the machine running it.
            Assert.Empty(new UsbListener().ConnectedCashRegisters);
            var e = Assert.Throws<OfflineException>(() => OfflineProxyHandler.Instance.Setup(new UsbClientComm(new UsbConfig()), null, null, null));
            Assert.Equal(OfflineExceptionType.PLUNotConnectedException, e.Type);
        }

        [Fact]
        public void SerialPortRoundTripThroughAPtyPair()
        {
            var link = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // socat joins two pseudo-terminals and exposes them as links ending in .register and
            // .program; the register opens one end and the serial comm the other. socat must be on
            // PATH.
            using var socat = Process.Start("socat", $"pty,raw,echo=0,link={link}.register pty,raw,echo=0,link={link}.program");
            try
            {
                // Polls up to 50 × 100 ms = 5 s for socat to create the link before the register
                // is started on it.
                for (var i = 0; i < 50 && !File.Exists(link + ".program"); i++)
                    Thread.Sleep(100);
                using var register = new RegisterStandIn("--serial", link + ".register");
                var comm = new SerialPortClientComm(new SerialPortConfig { PortName = link + ".program", BaudRate = 9600, DataBits = 8, StopBits = System.IO.Ports.StopBits.One, Parity = System.IO.Ports.Parity.None });
                var proxy = OfflineProxyHandler.Instance.Setup(comm, null, null, null);
                try
                {
                    proxy.SetFooter(new List<FooterSimpleText> { new FooterSimpleText { RowNum = 2, Content = "Soros" } });
                    // One footer row written and read back shows requests and replies both cross
                    // the serial link.
                    Assert.Equal("2 Soros", proxy.GetFooter().Select(f => f.RowNum + " " + f.Content).Single());
                }
                finally
                {
                    OfflineProxyHandler.Instance.Stop(proxy);
                }
            }
            finally
            {
                // The outer finally kills socat after the using scope has disposed the register
                // and the inner finally has stopped the proxy, so the pty pair outlives both.
                socat.Kill();
            }
        }
    }
}
