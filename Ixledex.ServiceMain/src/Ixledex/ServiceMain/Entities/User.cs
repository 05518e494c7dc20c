/*
 * Wraps a cash register user message as an editable grid row with validation. The constructor
 * copies a message in, and ToUser copies eight properties back out. The class attributes run the
 * code uniqueness check and the password rules from OfflineCustomValidator.
 */
using System.ComponentModel.DataAnnotations;
using DevExpress.XtraEditors.DXErrorProvider;
using Ixledex.ServiceMain.Common;
using Ixledex.ServiceMain.Common.Common;

namespace Ixledex.ServiceMain.Entities {
    [CustomValidation(typeof(OfflineCustomValidator), "ValidateUniqueUser")]
    [CustomValidation(typeof(OfflineCustomValidator), "ValidateUserPassword")]
    public class User : CashRegister.Messages.User, IDXDataErrorInfo {
        public User() {

        }

        /// <summary>
        /// The register keeps no confirmation, so the password is copied into it as well, and rows
        /// downloaded from the register pass the match check.
        /// </summary>
        public User(CashRegister.Messages.User user) {
            Code = user.Code;
            Name = user.Name;
            Password = user.Password;
            ConfirmPassword = user.Password;
            MaxDiscount = user.MaxDiscount;
            MaxExtraCharge = user.MaxExtraCharge;
            // HasPassword comes from the message, so a downloaded row with HasPassword set and a
            // Password of "0" skips the password rules.
            HasPassword = user.HasPassword;
            TurnOnPassword = user.TurnOnPassword;
        }

        /// <summary>
        /// ConfirmPassword is passed back into the message too, so the copy keeps whatever was
        /// typed into it.
        /// </summary>
        public CashRegister.Messages.User ToUser() {
            return new CashRegister.Messages.User() {
                Code = Code,
                Name = Name,
                Password = Password,
                ConfirmPassword = ConfirmPassword,
                MaxDiscount = MaxDiscount,
                MaxExtraCharge = MaxExtraCharge,
                HasPassword = HasPassword,
                TurnOnPassword = TurnOnPassword
            };
        }

        /// <summary>
        /// DxDataErrorInfoHelper.IsValid is reached only when the base property is true.
        /// </summary>
        public override bool IsValid {
            get {
                return base.IsValid && DxDataErrorInfoHelper.IsValid(this);
            }
        }

        public void GetPropertyError(string propertyName, ErrorInfo info) {
            DxDataErrorInfoHelper.GetPropertyError(this, propertyName, info);
        }

        public void GetError(ErrorInfo info) {
            DxDataErrorInfoHelper.GetError(this, info);
        }
    }
}
