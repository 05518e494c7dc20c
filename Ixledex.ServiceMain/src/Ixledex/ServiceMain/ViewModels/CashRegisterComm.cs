/*
 * Holds which communication channel the cash register uses, as an XML-serialized setting under the
 * same settings path as the Usb and SerialPort settings; changing CommType raises a change
 * notification for the settings UI.
 */
namespace Ixledex.ServiceMain.ViewModels
{
    using System.ComponentModel;
    using System.Xml.Serialization;

    using Ixledex.ServiceMain.Common.ViewModels;

    using Ixledex.CashRegisterComm;

    [XmlType("cashregistercomm")]
    [SettingXPath("/settings/cashregister")]
    public class CashRegisterComm : Setting
    {
        private CommType commType;

        [XmlElement("commType")]
        [DisplayName("Kommunikáció típusa")]
        [DefaultValue(CommType.SerialPort)]
        [Description("Pénztárgéppel való kommunikációs csatorna")]
        public CommType CommType
        {
            get
            {
                return this.commType;
            }

            set
            {
                // Assigning the channel that is already set is ignored, so no notification fires
                // and bound views are not refreshed needlessly.
                if (this.commType != value)
                {
                    this.commType = value;
                    this.OnPropertyChanged("CommType");
                }
            }
        }
    }
}
