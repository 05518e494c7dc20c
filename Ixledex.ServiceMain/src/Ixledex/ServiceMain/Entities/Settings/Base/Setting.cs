/*
 * Base for each typed setting: a subclass supplies Value storage and the XmlValue text conversion,
 * while this class holds the label and read-only flag and moves XmlValue in and out of an
 * element's text. OnPropertyChanged is inherited from CashRegisterMessage and raises the change
 * events used by the setters here.
 */
using System;
using System.Xml;
using Ixledex.CashRegister.Messages;

namespace Ixledex.ServiceMain.Entities.Settings.Base
{
    public abstract class Setting<T> : CashRegisterMessage, ISetting
    {
        public abstract T Value { get; set; }
        public Type ItemType { get { return typeof(T);} }

        private string label;
        public string Label
        {
            get
            {
                return label;
            }
            set
            {
                // Equal labels return early, so binding sees no change event for no change.
                if (label == value) return;
                label = value;
                OnPropertyChanged("Label");
            }
        }

        public abstract string XmlValue { get; protected set; }

        private bool isReadOnly;
        public bool IsReadOnly
        {
            get { return isReadOnly; }
            set { 
                if (isReadOnly == value) return;
                isReadOnly = value;
                OnPropertyChanged("IsReadOnly");
            }
        }

        /// <summary>
        /// Reading goes through the subclass's XmlValue setter, so parsing rules and any conversion
        /// exception come from that subclass.
        /// </summary>
        public virtual void SetXmlElement(XmlElement element)
        {
            XmlValue = element.InnerText;
        }

        /// <summary>
        /// Writes the subclass's text form, for example milliseconds for dates.
        /// </summary>
        public virtual void GetXmlElement(XmlElement element)
        {
            element.InnerText = XmlValue;
        }
    }
}
