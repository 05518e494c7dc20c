/*
 * Tests the Setting base class and SettingsXmlHandler with small Setting subclasses. They cover
 * saving and reading back a setting, two types sharing one relative XPath, attribute defaults for
 * a setting that was never saved, and validation messages. The Collection attribute puts these
 * tests in one xUnit collection, so they do not run in parallel against the shared
 * SettingsXmlHandler instance and its file.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Xml.Serialization;
using Ixledex.ServiceMain.Common.ViewModels;
using Xunit;

namespace Tests.Common
{
    /// <summary>
    /// XmlType gives the element name and SettingXPath the parent path it is stored under, as the
    /// relative-path test checks in the saved file.
    /// </summary>
    [XmlType("testLink")]
    [SettingXPath("/settings/test")]
    public class TestLink : Setting
    {
        [XmlElement("host")]
        [Required(ErrorMessage = "Kötelező mező")]
        [DefaultValue("localhost")]
        public string Host { get; set; }

        [XmlElement("port")]
        [Range(1, 65535, ErrorMessage = "Hibás port")]
        [DefaultValue(5000)]
        public int Port { get; set; }
    }

    /// <summary>
    /// It shares TestLink's path but is never saved, so reading it takes the default-value route.
    /// </summary>
    [XmlType("neverSaved")]
    [SettingXPath("/settings/test")]
    public class NeverSaved : Setting
    {
        [XmlElement("name")]
        [DefaultValue("alap")]
        public string Name { get; set; }
    }

    /// <summary>
    /// A path without a leading slash sits under the document element; the test selects it from
    /// DocumentElement.
    /// </summary>
    [XmlType("relativeA")]
    [SettingXPath("relative/group")]
    public class RelativeA : Setting
    {
        [XmlElement("name")]
        public string Name { get; set; }
    }

    [XmlType("relativeB")]
    [SettingXPath("relative/group")]
    public class RelativeB : Setting
    {
        [XmlElement("name")]
        public string Name { get; set; }
    }

    [Collection("settings.xml")]
    public class SettingTests
    {
        [Fact]
        public void ASavedSettingIsReadBackByGetSetting()
        {
            var menuItem = new MenuItem<TestLink>();
            menuItem.SetSettingItem(new TestLink { Host = "register.local", Port = 6001 });

            // Save writes the file; the relative-path test loads FileName only after calling it.
            SettingsXmlHandler.Instance.SaveToXml(menuItem);
            SettingsXmlHandler.Instance.Save();

            var setting = SettingsXmlHandler.Instance.GetSetting<TestLink>();
            Assert.Equal(("register.local", 6001), (setting.Host, setting.Port));
        }

        [Fact]
        public void SettingsOfOneRelativePathShareItsParentElements()
        {
            var first = new MenuItem<RelativeA>();
            first.SetSettingItem(new RelativeA { Name = "a" });
            var second = new MenuItem<RelativeB>();
            second.SetSettingItem(new RelativeB { Name = "b" });

            SettingsXmlHandler.Instance.SaveToXml(first);
            SettingsXmlHandler.Instance.SaveToXml(second);
            SettingsXmlHandler.Instance.Save();

            var document = new System.Xml.XmlDocument();
            document.Load(SettingsXmlHandler.Instance.FileName);
            // A single group element means the second save reused the relative/group elements the
            // first created.
            var group = Assert.Single(document.DocumentElement.SelectNodes("relative/group").Cast<System.Xml.XmlNode>());
            Assert.Equal(new[] { "relativeA", "relativeB" }, group.ChildNodes.Cast<System.Xml.XmlNode>().Select(n => n.Name));
            Assert.Equal("b", SettingsXmlHandler.Instance.GetSetting<RelativeB>().Name);
        }

        [Fact]
        public void AMissingSettingHasTheDefaultsOfItsAttributes()
        {
            Assert.Equal("alap", SettingsXmlHandler.Instance.GetSetting<NeverSaved>().Name);
            // A new TestLink already holds its DefaultValue values, which a plain auto-property
            // would not.
            Assert.Equal(("localhost", 5000), (new TestLink().Host, new TestLink().Port));
        }

        [Fact]
        public void ValidationFailuresShowInGetErrorsAndTheIndexer()
        {
            var setting = new TestLink { Host = "", Port = 0 };

            // Errors come in property order: the empty Host fails Required, and 0 is below the
            // range 1 to 65535.
            Assert.Equal(new[] { "Kötelező mező", "Hibás port" }, setting.GetErrors().Select(e => e.ErrorText));
            Assert.Equal("Kötelező mező", setting["Host"]);
            Assert.Equal("Hibás port", setting["Port"]);

            var valid = new TestLink();
            Assert.Empty(valid.GetErrors());
            // A valid property gives null from the indexer, not empty text.
            Assert.Null(valid["Port"]);
        }
    }
}
