/*
 * A 64-bit whole-number setting for the highest total a receipt may have.
 */
using System.ComponentModel.DataAnnotations;
using Ixledex.ServiceMain.Entities.Settings.Base;

namespace Ixledex.ServiceMain.Entities.Settings
{
    public class TotalMaxValue : IntSetting{
        private long value;

        public TotalMaxValue()
        {
            Label = "Nyugta végösszegének maximális értéke:";
        }

        /// <summary>
        /// Range allows 100 through 999999999999 inclusive; 1000000000000 fails validation, yet the
        /// setter stores whatever it is given.
        /// </summary>
        [Range(100, 999999999999, ErrorMessage = "A számnak 100 és 999999999999 közé kell esnie")]
        public override long Value
        {
            get { return value; }
            set
            {
                if (this.value == value) return;
                this.value = value;
                OnPropertyChanged("Value");
            }
        }
    }
}
