/*
 * Wraps a cash register PLU message as an editable grid row with validation. Thirteen properties
 * are copied in by the constructor and back out by ToPlu. The three class attributes check code
 * uniqueness and barcode uniqueness, and check that the referenced collector and VAT category
 * exist on the register.
 */
using System.ComponentModel.DataAnnotations;
using DevExpress.XtraEditors.DXErrorProvider;
using Ixledex.ServiceMain.Common;
using Ixledex.ServiceMain.Common.Common;
using Ixledex.ServiceMain.Validation;

namespace Ixledex.ServiceMain.Entities {
    [CustomValidation(typeof(OfflineCustomValidator), "ValidateUniquePlu")]
    [CustomValidation(typeof(OfflineCustomValidator), "ValidateExistsVatCollector")]
    [CustomValidation(typeof(OfflineCustomValidator), "ValidateUniquePluBarCode")]
    public class Plu : CashRegister.Messages.Plu, IDXDataErrorInfo {
        public Plu() {
        }

        /// <summary>
        /// Keep this list and ToPlu in step: a property missing from either is lost in the copy.
        /// </summary>
        public Plu(CashRegister.Messages.Plu plu) {
            Code = plu.Code;
            Name = plu.Name;
            Price = plu.Price;
            CollectorCode = plu.CollectorCode;
            VatCode = plu.VatCode;
            IsOneItem = plu.IsOneItem;
            IsOpenedPrice = plu.IsOpenedPrice;
            IsEmpties = plu.IsEmpties;
            BarCode = plu.BarCode;
            IsProgrammed = plu.IsProgrammed;
            Connected = plu.Connected;
            Quantity = plu.Quantity;
            Unit = plu.Unit;
        }

        /// <summary>
        /// Builds a fresh base-type message, so the result carries none of this row's validation
        /// interface.
        /// </summary>
        public CashRegister.Messages.Plu ToPlu() {
            return new CashRegister.Messages.Plu() {
                Code = Code,
                Name = Name,
                Price = Price,
                CollectorCode = CollectorCode,
                VatCode = VatCode,
                IsOneItem = IsOneItem,
                IsOpenedPrice = IsOpenedPrice,
                IsEmpties = IsEmpties,
                BarCode = BarCode,
                IsProgrammed = IsProgrammed,
                Connected = Connected,
                Quantity = Quantity,
                Unit = Unit
            };
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so DxDataErrorInfoHelper.IsValid is only called when the
        /// base property already returns true.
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
