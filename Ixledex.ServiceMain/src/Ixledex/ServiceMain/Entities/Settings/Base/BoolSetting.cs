/*
 * Keeps a true/false setting as "True" or "False" text and parses it back with Convert.ToBoolean
 * when read from XML.
 */
using System;

namespace Ixledex.ServiceMain.Entities.Settings.Base
{
    public abstract class BoolSetting : Setting<bool>
    {
        public override string XmlValue
        {
            get { return Value.ToString(); }
            protected set { Value = Convert.ToBoolean(value); }
        }
    }
}
