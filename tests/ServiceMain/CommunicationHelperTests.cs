using System.Linq;
using Ixledex.CashRegisterComm;
using Ixledex.ServiceMain;
using Ixledex.ServiceMain.Common.ViewModels;
using Ixledex.ServiceMain.ViewModels;
using Tests.CashRegister;
using Xunit;
using Plu = Ixledex.ServiceMain.Entities.Plu;

namespace Tests.ServiceMain
{
    [Collection("settings.xml")]
    public class CommunicationHelperTests
    {
        /// <summary>
        /// Wraps the setting in a menu item and passes it to the shared settings handler; the test
        /// later calls Save on the handler to persist the stored items.
        /// </summary>
        private static void Save<T>(T setting) where T : Setting, new()
        {
            var menuItem = new MenuItem<T>();
            menuItem.SetSettingItem(setting);
            SettingsXmlHandler.Instance.SaveToXml(menuItem);
        }

        [Fact]
        public void PluEntitiesUploadedThroughTheTcpSettingAreReadBackOnTheNextConnection()
        {
            using var register = new RegisterStandIn();
            Save(new CashRegisterComm { CommType = CommType.Tcp });
            Save(new Tcp { Host = "localhost", Port = register.Port });
            SettingsXmlHandler.Instance.Save();
            // The first PLU sets every field, including all flags, and the second leaves most
            // fields at their defaults, so both filled and default values must round-trip.
            var plus = new[]
            {
                new Plu { Code = 1, Name = "Kenyér", Price = 350.5m, CollectorCode = 2, VatCode = "A", IsOneItem = true, IsOpenedPrice = true, IsEmpties = true, BarCode = "5990001", IsProgrammed = true, Connected = 3, Quantity = 1.5m, Unit = "db" },
                new Plu { Code = 2, Name = "Tej", Price = 300m, VatCode = "B", Unit = "l" },
            };
            var helper = CommunicationHelper.Instance;

            Assert.True(helper.StartCommunication());
            var firstProxy = helper.OfflineProxy;
            firstProxy.SetPlus(plus.Select(p => p.ToPlu()).ToList(), true);
            helper.StopCommunication();
            // After StopCommunication the helper holds no proxy, so the next start has to build a
            // new one.
            Assert.Null(helper.OfflineProxy);

            Assert.True(helper.StartCommunication());
            try
            {
                // A fresh proxy means the read-back comes from the register, not from a cached
                // object.
                Assert.NotSame(firstProxy, helper.OfflineProxy);
                var readBack = helper.OfflineProxy.GetPlus().Select(p => new Plu(p)).ToList();
                // Both sides are converted through ToPlu and compared as XML, so any field lost on
                // the way shows up as a text difference.
                Assert.Equal(OfflineProxyTests.Xml(plus.Select(p => p.ToPlu()).ToList()), OfflineProxyTests.Xml(readBack.Select(p => p.ToPlu()).ToList()));
            }
            finally
            {
                // Stops the singleton helper even when an assertion fails.
                helper.StopCommunication();
            }
        }
    }
}
