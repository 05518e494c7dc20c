/*
 * Boolean setting for whether a product shows its quantity, labelled for the settings screen.
 * Assigning the value it already holds raises no PropertyChanged.
 */
using Ixledex.ServiceMain.Entities.Settings.Base;

namespace Ixledex.ServiceMain.Entities.Settings {
    public class AlwaysShowQuantity : BoolSetting {
        private bool value;

        public AlwaysShowQuantity() {
            Label = "Terméknél ki kell-e írni a mennyiséget:";
        }

        public override bool Value {
            get {
                return value;
            }
            set {
                if (this.value == value) {
                    return;
                }
                this.value = value;
                OnPropertyChanged("Value");
            }
        }


    }
}
