/*
 * A 64-bit whole-number setting for the highest price one item may have.
 */
using System.ComponentModel.DataAnnotations;
using Ixledex.ServiceMain.Entities.Settings.Base;

namespace Ixledex.ServiceMain.Entities.Settings
{
    public class ItemMaxValue : IntSetting{
        private long value;

        public ItemMaxValue()
        {
            Label = "Egy tétel maximális ára:";
        }

        /// <summary>
        /// Range accepts 100 through 999999999999 inclusive, so 99 fails validation, but the setter
        /// itself still stores any value.
        /// </summary>
        [Range(100, 999999999999, ErrorMessage = "A számnak 100 és 999999999999 közé kell esnie")]
        public override long Value
        {
            get { return value; }
            set {
                if (this.value == value) return;
                this.value = value;
                OnPropertyChanged("Value");
            }
        }
    }
}
