/*
 * A date setting for the euro introduction date, kept in XML as milliseconds since 1970 through
 * DateTimeSetting.
 */
using System;
using Ixledex.ServiceMain.Entities.Settings.Base;

namespace Ixledex.ServiceMain.Entities.Settings
{
    public class EuroTransitionTime : DateTimeSetting
    {
        private DateTime value;

        public EuroTransitionTime()
        {
            Label = "Euro bevezetésének dátuma";
        }
        public override DateTime Value
        {
            get
            {
                return value;
            }
            // Unlike the text and number settings, this setter raises a change event even when the
            // date is the same.
            set
            {
                this.value = value;
                OnPropertyChanged("Value");
            }
        }
    }
}
