/*
 * Holds the serial port parameters for reaching the cash register as an XML-serialized setting and
 * turns them into an ICommConfig through GetConfig. Each property stores to its own field and
 * raises a change notification only when the value differs from the current one. Stop bits, parity
 * and handshake use the System.IO.Ports enums, and the same enum values are passed on into
 * SerialPortConfig.
 */
namespace Ixledex.ServiceMain.ViewModels
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.IO.Ports;
    using System.Xml.Serialization;

    using Ixledex.CashRegister.Interfaces;
    using Ixledex.ServiceMain.Common.ViewModels;

    /// <summary>
    /// Uses the same settings path as CashRegisterComm and Usb, under its own XML type name.
    /// </summary>
    [XmlType("serialPort")]
    [SettingXPath("/settings/cashregister")]
    public class SerialPort : Setting
    {
        private int baudRate;
        private int dataBits;
        private StopBits stopBits;
        private Parity parity;
        private string portName;
        private Handshake handshake;

        /// <summary>
        /// Builds a new config from the property values at the time of the call, so later edits to
        /// this setting do not change the object already returned.
        /// </summary>
        public ICommConfig GetConfig()
        {
            return new Ixledex.CashRegisterComm.SerialPortConfig
            {
                BaudRate = this.BaudRate,
                DataBits = this.DataBits,
                StopBits = this.StopBits,
                Parity = this.Parity,
                PortName = this.PortName,
                Handshake = this.Handshake
            };
        }

        /// <summary>
        /// DefaultValue does not set the field; XmlSerializer uses it to leave an element out when
        /// the value equals the default, so for example a BaudRate of 9600 is not written to the
        /// file.
        /// </summary>
        [XmlElement("baudRate")]
        [Required(ErrorMessage = "Kötelező mező")]
        [DisplayName("BaudRate")]
        [DefaultValue(9600)]
        public int BaudRate
        {
            get
            {
                return this.baudRate;
            }

            set
            {
                // Comparing first means setting the same rate again raises no notification and
                // triggers no dependent UI refresh.
                if (this.baudRate != value)
                {
                    this.baudRate = value;
                    this.OnPropertyChanged("BaudRate");
                }
            }
        }

        [XmlElement("dataBits")]
        [Required(ErrorMessage = "Kötelező mező")]
        [DisplayName("DataBits")]
        [DefaultValue(8)]
        public int DataBits
        {
            get
            {
                return this.dataBits;
            }

            set
            {
                if (this.dataBits != value)
                {
                    this.dataBits = value;
                    this.OnPropertyChanged("DataBits");
                }
            }
        }

        [XmlElement("stopBits")]
        [Required(ErrorMessage = "Kötelező mező")]
        [DisplayName("StopBits")]
        [DefaultValue(StopBits.One)]
        public StopBits StopBits
        {
            get
            {
                return this.stopBits;
            }

            set
            {
                if (this.stopBits != value)
                {
                    this.stopBits = value;
                    this.OnPropertyChanged("StopBits");
                }
            }
        }

        [XmlElement("parity")]
        [Required(ErrorMessage = "Kötelező mező")]
        [DisplayName("Parity")]
        [DefaultValue(Parity.Odd)]
        public Parity Parity
        {
            get
            {
                return this.parity;
            }

            set
            {
                if (this.parity != value)
                {
                    this.parity = value;
                    this.OnPropertyChanged("Parity");
                }
            }
        }

        /// <summary>
        /// PortName is the only string property here; string inequality compares contents, so
        /// assigning an equal string held in a different instance raises no notification.
        /// </summary>
        [XmlElement("portName")]
        [Required(ErrorMessage = "Kötelező mező")]
        [DisplayName("PortName")]
        [DefaultValue("COM7")]
        public string PortName
        {
            get
            {
                return this.portName;
            }

            set
            {
                if (this.portName != value)
                {
                    this.portName = value;
                    this.OnPropertyChanged("PortName");
                }
            }
        }

        /// <summary>
        /// The XML element is spelled "handShake" with a capital S, so setting files must use that
        /// exact spelling for the value to be read back.
        /// </summary>
        [XmlElement("handShake")]
        [Required(ErrorMessage = "Kötelező mező")]
        [DisplayName("Handshake")]
        [DefaultValue(Handshake.None)]
        public Handshake Handshake
        {
            get
            {
                return this.handshake;
            }

            set
            {
                if (this.handshake != value)
                {
                    this.handshake = value;
                    this.OnPropertyChanged("Handshake");
                }
            }
        }
    }
}
