/*
 * Wraps a cash register collector message as an editable grid row that can report validation
 * errors. The constructor copies a message in, and ToCollector copies it back out. The class
 * attributes hook three static checks from OfflineCustomValidator into validation.
 */
using System.ComponentModel.DataAnnotations;
using DevExpress.XtraEditors.DXErrorProvider;
using Ixledex.ServiceMain.Common;
using Ixledex.ServiceMain.Common.Common;
using Ixledex.ServiceMain.Validation;

namespace Ixledex.ServiceMain.Entities {
    /// <summary>
    /// Each attribute names its check method by string, so a renamed method in
    /// OfflineCustomValidator is only found missing when validation runs.
    /// </summary>
    [CustomValidation(typeof(OfflineCustomValidator), "ValidateUniqueCollector")]
    [CustomValidation(typeof(OfflineCustomValidator), "ValidateCollectorMaxValue")]
    [CustomValidation(typeof(OfflineCustomValidator), "ValidatePriceFinalCollector")]
    public class Collector : CashRegister.Messages.Collector, IDXDataErrorInfo {

        public Collector() {

        }

        /// <summary>
        /// Copies the same eight properties that ToCollector writes back. A property added to the
        /// message must be added in both places, or it is lost in the round trip.
        /// </summary>
        public Collector(CashRegister.Messages.Collector collector) {
            Code = collector.Code;
            Name = collector.Name;
            VatCode = collector.VatCode;
            IsOneItem = collector.IsOneItem;
            IsProgrammed = collector.IsProgrammed;
            MaxValue = collector.MaxValue;
            Price = collector.Price;
            PriceFinal = collector.PriceFinal;
        }

        /// <summary>
        /// Returns a new base-type message rather than this object, so the result does not
        /// implement IDXDataErrorInfo.
        /// </summary>
        public CashRegister.Messages.Collector ToCollector() {
            return new CashRegister.Messages.Collector() {
                Code = Code,
                Name = Name,
                VatCode = VatCode,
                IsOneItem = IsOneItem,
                IsProgrammed = IsProgrammed,
                MaxValue = MaxValue,
                Price = Price,
                PriceFinal = PriceFinal
            };
        }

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
