/*
 * A date setting for the cash register's current time, kept in XML as milliseconds since 1970 by
 * DateTimeSetting.
 */
using System;
using Ixledex.ServiceMain.Entities.Settings.Base;

namespace Ixledex.ServiceMain.Entities.Settings
{
    public class TimeInMillis : DateTimeSetting
    {
        private DateTime value;

        public TimeInMillis()
        {
            Label = "Pénztárgép aktuális ideje";
        }
        public override DateTime Value
        {
            get
            {
                return value;
            }
            // Raises a change event on every assignment, even when the date is unchanged.
            set
            {
                this.value = value;
                OnPropertyChanged("Value");
            }
        }
    }
}
