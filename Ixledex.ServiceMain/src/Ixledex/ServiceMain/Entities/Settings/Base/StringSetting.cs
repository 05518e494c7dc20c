/*
 * Passes a text setting straight through as its XML text, with no conversion in either direction.
 */
namespace Ixledex.ServiceMain.Entities.Settings.Base
{
    public abstract class StringSetting : Setting<string>
    {
        public override string XmlValue
        {
            get { return Value; }
            protected set { Value = value; }
        }
    }
}
