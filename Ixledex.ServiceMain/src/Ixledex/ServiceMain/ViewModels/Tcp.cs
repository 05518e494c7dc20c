/*
 * Stores the register's TCP host and port as an XML-serialized setting and raises a change
 * notification only when a value really changes. GetConfig turns the current values into a
 * TcpClientConfig for the register connection.
 */
namespace Ixledex.ServiceMain.ViewModels
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Xml.Serialization;

    using Ixledex.CashRegister.Interfaces;
    using Ixledex.ServiceMain.Common.ViewModels;

    /// <summary>
    /// TCP settings for the register, kept under the cashregister node beside the serial port and
    /// USB settings; GetConfig copies them into a new config each time.
    /// </summary>
    [XmlType("tcp")]
    [SettingXPath("/settings/cashregister")]
    public class Tcp : Setting
    {
        /// <summary>
        /// These fields start as null and 0, because the DefaultValue attributes below are only
        /// metadata and do not assign anything.
        /// </summary>
        private string host;
        private int port;

        /// <summary>
        /// Builds a new config on every call, so later edits to Host or Port do not change configs
        /// that were already returned.
        /// </summary>
        public ICommConfig GetConfig()
        {
            return new Ixledex.CashRegisterComm.TcpClientConfig
            {
                Host = this.Host,
                Port = this.Port
            };
        }

        [XmlElement("host")]
        [Required(ErrorMessage = "Kötelező mező")]
        [DisplayName("Gép")]
        [DefaultValue("localhost")]
        public string Host
        {
            get
            {
                return this.host;
            }

            set
            {
                // Comparing first means assigning the current value again, such as "localhost"
                // over "localhost", raises no notification.
                if (this.host != value)
                {
                    this.host = value;
                    this.OnPropertyChanged("Host");
                }
            }
        }

        [XmlElement("port")]
        [Required(ErrorMessage = "Kötelező mező")]
        [DisplayName("Port")]
        [DefaultValue(5000)]
        public int Port
        {
            get
            {
                return this.port;
            }

            set
            {
                if (this.port != value)
                {
                    this.port = value;
                    this.OnPropertyChanged("Port");
                }
            }
        }
    }
}
