/*
 * Keeps a whole-number setting as a 64-bit long, written as decimal text and parsed back with
 * Convert.ToInt64.
 */
using System;

namespace Ixledex.ServiceMain.Entities.Settings.Base
{
    public abstract class IntSetting : Setting<long>
    {
        public override string XmlValue
        {
            get { return Value.ToString(); }
            protected set { Value = Convert.ToInt64(value); }
        }
    }
}
