/*
 * Turns a date setting into XML text holding whole milliseconds counted from 1970-01-01 and back,
 * using the shared start value below.
 */
using System;

namespace Ixledex.ServiceMain.Entities.Settings.Base
{
    public abstract class DateTimeSetting : Setting<DateTime>
    {
        public static DateTime JavaDateTime = new DateTime(1970, 1, 1);

        public override string XmlValue
        {
            // Example: 1970-01-02 becomes "86400000"; parts of a millisecond are dropped.
            get { return ((long)(Value - JavaDateTime).TotalMilliseconds).ToString(); }
            // Reverse of the getter: "86400000" becomes 1970-01-02, and text that is not a whole
            // number makes Convert.ToInt64 throw.
            protected set { Value = JavaDateTime.AddMilliseconds(Convert.ToInt64(value)); }
        }
    }
}
