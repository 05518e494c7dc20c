/*
 * A password setting for X mode, allowed 4 to 12 digits, where an empty string is stored as null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Ixledex.ServiceMain.Entities.Settings.Base;

namespace Ixledex.ServiceMain.Entities.Settings
{
    public class XPass : PasswordSetting
    {
        private string value;
        public XPass()
        {
            Label = "X mód jelszava:";
        }

        /// <summary>
        /// StringLength and the digits-only pattern both accept null, so a cleared password passes;
        /// "1234" passes, "12345678901234" fails on length.
        /// </summary>
        [StringLength(12, MinimumLength = 4, ErrorMessage = "A jelszó minimum 4 maximum 12 karakter lehet!")]
        [RegularExpression(@"^[0-9]*$", ErrorMessage = "A jelszó csak számokat tartalmazhat!")]
        public override string Value
        {
            get { return value; }
            set
            {
                if (this.value == value) return;
                this.value = value;

                // Runs after the early-return compare, so "" replacing null still stores null and
                // raises a change event.
                if (String.IsNullOrEmpty(value)) this.value = null;
                
                OnPropertyChanged("Value");
            }
        }
    }
}
