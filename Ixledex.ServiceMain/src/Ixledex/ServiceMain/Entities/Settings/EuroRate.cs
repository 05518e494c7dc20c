/*
 * A text setting for the euro rate, whose value data-annotation validation checks against a three
 * digits, dot, three digits pattern.
 */
using System.ComponentModel.DataAnnotations;
using Ixledex.ServiceMain.Entities.Settings.Base;
namespace Ixledex.ServiceMain.Entities.Settings
{
    public class EuroRate : StringSetting{
        private string value;

        public EuroRate()
        {
            Label = "Euró árfolyam:";
        }

        /// <summary>
        /// The pattern must match the whole value, with only an optional leading # allowed: 123.456
        /// passes, 12.5 fails.
        /// </summary>
        [RegularExpression(@"#?[0-9]{3}[.][0-9]{3}",
     ErrorMessage = @"Az árfolyamot az adott formátumban kell meghatározni 123.123!")]
        public override string Value
        {
            get { return value; }
            set
            {
                // Equal values return early, so no change event fires.
                if (this.value == value) return;
                this.value = value;
                OnPropertyChanged("Value");
            }
        }
    }
}
