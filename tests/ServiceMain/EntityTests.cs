using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Xml;
using Ixledex.CashRegister.Offline;
using Ixledex.ServiceMain.Entities;
using Ixledex.ServiceMain.Entities.Settings;
using Tests.CashRegister;
using Xunit;

namespace Tests.ServiceMain
{
    public class EntityTests
    {
        [Fact]
        public void ACashierDownloadedWithAPasswordPassesThePasswordCheck()
        {
            using var register = new RegisterStandIn();
            var proxy = register.Connect();
            try
            {
                proxy.SetUsers(new List<Ixledex.CashRegister.Messages.User> { new Ixledex.CashRegister.Messages.User { Code = 1, Name = "Anna", Password = "1234", HasPassword = true } });
                var user = new User(proxy.GetUsers().Single());

                Assert.Equal(ValidationResult.Success, OfflineCustomValidator.ValidateUserPassword(user));
            }
            finally
            {
                // Releases the proxy through the handler even if the test fails.
                OfflineProxyHandler.Instance.Stop(proxy);
            }
        }

        [Fact]
        public void ADateSettingWithSubMillisecondTicksIsReadBack()
        {
            var time = new DateTime(2026, 12, 14, 8, 30, 5, 123).AddTicks(4567);
            var element = new XmlDocument().CreateElement("value");
            // Writes the value into a detached element, which a fresh instance then reads.
            new LastOpenSystemTime { Value = time }.GetXmlElement(element);

            var readBack = new LastOpenSystemTime();
            readBack.SetXmlElement(element);

            // Worked example: 08:30:05.123 plus 4567 ticks (0.4567 ms) comes back as exactly
            // 08:30:05.123, so the value keeps whole milliseconds only.
            Assert.Equal(new DateTime(2026, 12, 14, 8, 30, 5, 123), readBack.Value);
        }
    }
}
