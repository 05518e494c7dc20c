/*
 * Contains check against VAT entries by Code, using the list that the collector view model's
 * GetVats returns when the attribute is constructed.
 */
using Ixledex.ServiceMain.Common;
using Ixledex.ServiceMain.Entities;
using Ixledex.ServiceMain.Interfaces;

namespace Ixledex.ServiceMain.Validation {
    public class VatContainsAttribute : ContainsAttribute {

        public VatContainsAttribute()
        {
            this.list = Common.Common.DI.GetInstance<IMainViewModel>().CollectorViewModel.GetVats();
            this.propertyName = "Code";
        }
    }
}
