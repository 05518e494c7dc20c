/*
 * Holds USB identification values for the cash register channel as an XML-serialized setting,
 * stored under the same path as the other channel settings with "usb" as its XML type name.
 * GetConfig copies them into a UsbConfig. Each setter raises a change notification only when the
 * new value differs, and string properties compare by content rather than by instance.
 */
namespace Ixledex.ServiceMain.ViewModels
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Xml.Serialization;

    using Ixledex.CashRegister.Interfaces;
    using Ixledex.ServiceMain.Common.ViewModels;

    [XmlType("usb")]
    [SettingXPath("/settings/cashregister")]
    public class Usb : Setting
    {
        private string manufacturerName;
        private string model;
        private string description;
        private string version;
        private int usbVendorId;
        private int usbProductId;
        private string url;
        private string serialNumber;

        /// <summary>
        /// Copies all eight properties into a new UsbConfig at call time, so settings edited after
        /// the call are not reflected in the returned config.
        /// </summary>
        public ICommConfig GetConfig()
        {
            return new Ixledex.CashRegisterComm.UsbConfig
            {
                ManufacturerName = this.ManufacturerName,
                Model = this.Model,
                Description = this.Description,
                Version = this.Version,
                UsbVendorId = this.UsbVendorId,
                UsbProductId = this.UsbProductId,
                Url = this.Url,
                SerialNumber = this.SerialNumber
            };
        }

        /// <summary>
        /// Required validation covers the manufacturer, model, version, vendor ID, product ID and
        /// URL; Description and SerialNumber have no Required attribute and pass validation when
        /// left empty.
        /// </summary>
        [XmlElement("manufacturerName")]
        [Required(ErrorMessage = "Kötelező mező")]
        [DisplayName("Gyártó")]
        [DefaultValue("IxleDex")]
        public string ManufacturerName
        {
            get
            {
                return this.manufacturerName;
            }

            set
            {
                // The notification name is passed as a string literal, so it must match the
                // property name exactly or bound views will not update.
                if (this.manufacturerName != value)
                {
                    this.manufacturerName = value;
                    this.OnPropertyChanged("ManufacturerName");
                }
            }
        }

        [XmlElement("model")]
        [Required(ErrorMessage = "Kötelező mező")]
        [DisplayName("Model")]
        [DefaultValue("IxleDex PLU")]
        public string Model
        {
            get
            {
                return this.model;
            }

            set
            {
                if (this.model != value)
                {
                    this.model = value;
                    this.OnPropertyChanged("Model");
                }
            }
        }

        [XmlElement("description")]
        [DisplayName("Leírás")]
        [DefaultValue("PLU")]
        public string Description
        {
            get
            {
                return this.description;
            }

            set
            {
                if (this.description != value)
                {
                    this.description = value;
                    this.OnPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// Version is kept as a string, so a value like "1.0" is stored and compared as text, not
        /// parsed as a number.
        /// </summary>
        [XmlElement("version")]
        [Required(ErrorMessage = "Kötelező mező")]
        [DisplayName("Verzió")]
        [DefaultValue("1.0")]
        public string Version
        {
            get
            {
                return this.version;
            }

            set
            {
                if (this.version != value)
                {
                    this.version = value;
                    this.OnPropertyChanged("Version");
                }
            }
        }

        /// <summary>
        /// The default is written in hex in the attribute, but XmlSerializer writes ints in
        /// decimal, so a value of 0x10 would appear in the XML as 16.
        /// </summary>
        [XmlElement("usbVendorId")]
        [Required(ErrorMessage = "Kötelező mező")]
        [DisplayName("VendorId")]
        [DefaultValue(0x29A7)]
        public int UsbVendorId
        {
            get
            {
                return this.usbVendorId;
            }

            set
            {
                if (this.usbVendorId != value)
                {
                    this.usbVendorId = value;
                    this.OnPropertyChanged("UsbVendorId");
                }
            }
        }

        /// <summary>
        /// Together with UsbVendorId this forms the vendor/product ID pair passed on to UsbConfig.
        /// </summary>
        [XmlElement("usbProductId")]
        [Required(ErrorMessage = "Kötelező mező")]
        [DisplayName("ProductId")]
        [DefaultValue(0x2D01)]
        public int UsbProductId
        {
            get
            {
                return this.usbProductId;
            }

            set
            {
                if (this.usbProductId != value)
                {
                    this.usbProductId = value;
                    this.OnPropertyChanged("UsbProductId");
                }
            }
        }

        /// <summary>
        /// Url is stored as plain text; the Required attribute is the only validation applied to it
        /// in this class.
        /// </summary>
        [XmlElement("url")]
        [Required(ErrorMessage = "Kötelező mező")]
        [DisplayName("Url")]
        [DefaultValue("http://www.ixledex.example/")]
        public string Url
        {
            get
            {
                return this.url;
            }

            set
            {
                if (this.url != value)
                {
                    this.url = value;
                    this.OnPropertyChanged("Url");
                }
            }
        }

        /// <summary>
        /// SerialNumber is optional, and its DefaultValue lets XmlSerializer skip the element when
        /// the value equals that default.
        /// </summary>
        [XmlElement("serialNumber")]
        [DisplayName("SerialNumber")]
        [DefaultValue("")]
        public string SerialNumber
        {
            get
            {
                return this.serialNumber;
            }

            set
            {
                if (this.serialNumber != value)
                {
                    this.serialNumber = value;
                    this.OnPropertyChanged("SerialNumber");
                }
            }
        }
    }
}
