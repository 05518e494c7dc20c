using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace Ixledex.CashRegister.Messages
{
    /// <summary>
    /// Base of every message that travels to and from the register.
    /// </summary>
    public class CashRegisterMessage : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Runs the DataAnnotations validators of the object and of its properties.
        /// </summary>
        [XmlIgnore]
        public virtual bool IsValid
        {
            get { return Validator.TryValidateObject(this, new ValidationContext(this), null, true); }
        }
    }
}
