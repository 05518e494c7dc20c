/*
 * Gives entities validation through both the standard IDataErrorInfo interface and the DevExpress
 * IDXDataErrorInfo interface by passing each query, with the entity itself, to
 * DxDataErrorInfoHelper. Property change notification comes from NotifyPropertyChangedBase.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Xml.Serialization;
using Ixledex.ServiceMain.Common.Common;
using Ixledex.ServiceMain.Common.ViewModels;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Ixledex.ServiceMain.Common.Entities
{
    public class EntityBase : NotifyPropertyChangedBase, IDataErrorInfo, IDXDataErrorInfo
    {
        public virtual bool IsValid()
        {
            return DxDataErrorInfoHelper.IsValid(this);
        }

        public void GetPropertyError(string propertyName, ErrorInfo info)
        {
            DxDataErrorInfoHelper.GetPropertyError(this, propertyName, info);
        }

        public void GetError(ErrorInfo info)
        {
            DxDataErrorInfoHelper.GetError(this, info);
        }

        public IEnumerable<ErrorInfo> GetErrors()
        {
            return DxDataErrorInfoHelper.GetErrors(this);
        }

        /// <summary>
        /// This is the IDataErrorInfo indexer, which returns the helper's error text for one
        /// property.
        /// </summary>
        public string this[string propertyName]
        {
            get
            {
                return DxDataErrorInfoHelper.GetPropertyError(this, propertyName);
            }
        }

        /// <summary>
        /// Kept out of XML serialization because it is computed on each read and not stored.
        /// </summary>
        [XmlIgnore]
        public string Error
        {
            get
            {
                var error = GetErrors();
                // Reuses the sequence if it is already an array, so it is enumerated only once.
                var errorInfos = error as ErrorInfo[] ?? error.ToArray();

                // Only the first error's text is reported, and an empty string means there are no
                // errors.
                return !errorInfos.Any() ? string.Empty : errorInfos.First().ErrorText;
            }
        }
    }
}
