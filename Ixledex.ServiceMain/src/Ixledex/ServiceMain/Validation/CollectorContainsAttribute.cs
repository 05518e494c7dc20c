/*
 * Contains check against collector rows by Code, using the collection the collector view model
 * holds when the attribute is constructed.
 */
using Ixledex.ServiceMain.Common;
using Ixledex.ServiceMain.Entities;
using Ixledex.ServiceMain.Interfaces;

namespace Ixledex.ServiceMain.Validation {
    public class CollectorContainsAttribute : ContainsAttribute {

        public CollectorContainsAttribute()
        {
            this.list = Common.Common.DI.GetInstance<IMainViewModel>().CollectorViewModel.Items;
            this.propertyName = "Code";
        }
    }
}
