/*
 * Setting that picks one CurrencyModes value. It offers every enum member through ItemSource for a
 * selector and stores the choice as its enum name through XmlValue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Ixledex.ServiceMain.Entities.Settings.Base;

namespace Ixledex.ServiceMain.Entities.Settings {
    public class CurrencyMode : Setting<CurrencyModes> {
        private IEnumerable itemSource;
        private CurrencyModes value;

        public CurrencyMode() {
            ItemSource = Enum.GetValues(typeof(CurrencyModes));
            Label = "Aktuális pénzügyi mód:";
        }

        public override CurrencyModes Value {
            get {
                return value;
            }
            set {
                // Unlike AlwaysShowQuantity, PropertyChanged is raised on every assignment, even
                // of the same value.
                this.value = value;
                OnPropertyChanged("Value");
            }
        }

        public IEnumerable ItemSource {
            get {
                return itemSource;
            }
            set {
                itemSource = value;
                OnPropertyChanged("ItemSource");
            }
        }

        public override string XmlValue {
            get {
                return Value.ToString();
            }
            protected set {
                // Enum.Parse here is case-sensitive and throws on a name that is not a
                // CurrencyModes member.
                Value = (CurrencyModes)Enum.Parse(typeof (CurrencyModes), value);
            }
        }
    }
}
