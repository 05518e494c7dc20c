/*
 * Wraps a cash register voucher message as an editable grid row. Name, Currency and MinValue are
 * copied in by the constructor and out by ToVoucher. The class attribute rejects a Name already
 * used by another voucher row.
 */
using System.ComponentModel.DataAnnotations;
using DevExpress.XtraEditors.DXErrorProvider;
using Ixledex.ServiceMain.Common;
using Ixledex.ServiceMain.Common.Common;
using Ixledex.ServiceMain.Validation;

namespace Ixledex.ServiceMain.Entities {
    [CustomValidation(typeof(OfflineCustomValidator), "ValidateUniqueVoucher")]
    public class Voucher : CashRegister.Messages.Voucher, IDXDataErrorInfo {
        public Voucher() {
            
        }

        /// <summary>
        /// Only these three properties are copied. Anything else on the message must be added both
        /// here and in ToVoucher.
        /// </summary>
        public Voucher(CashRegister.Messages.Voucher voucher) {
            Name = voucher.Name;
            Currency = voucher.Currency;
            MinValue = voucher.MinValue;
        }

        public CashRegister.Messages.Voucher ToVoucher() {
            return new CashRegister.Messages.Voucher() {
                Name = Name,
                Currency = Currency,
                MinValue = MinValue
            };
        }

        /// <summary>
        /// Combines the base check with DxDataErrorInfoHelper, which is called only if the base
        /// check passes.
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
