/*
 * Settings view model base that checks its own DataAnnotations validation attributes and reports
 * failures through the DevExpress error-provider interface. It also fills properties from their
 * DefaultValue attributes when constructed and sets a Changed flag whenever a property change is
 * raised. The indexer validates one property and GetErrors validates every property plus the
 * class-level attributes. GetPropertyError and GetError copy the first failure message into a
 * DevExpress ErrorInfo as Critical. Static helpers build a type's XML location from its
 * SettingXPath and XmlType attributes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ComponentModel.DataAnnotations;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Xml.Serialization;
using System.ComponentModel;
using Ixledex.CashRegister.Messages.Validation;
using System.Runtime.CompilerServices;


namespace Ixledex.ServiceMain.Common.ViewModels
{
    public class Setting : IDXDataErrorInfo, ISettingItem, INotifyPropertyChanged
    {
        /// <summary>
        /// Reads the parent path from SettingXPathAttribute on the given type, falling back to an
        /// empty string when the attribute is absent.
        /// </summary>
        public static string GetXPath(Type type)
        {
            SettingXPathAttribute attribute = type.GetCustomAttribute<SettingXPathAttribute>();
            if (attribute != null)
            {
                return attribute.XPath;
            }

            return string.Empty;
        }

        public static string GetXName(Type type)
        {
            XmlTypeAttribute attribute = type.GetCustomAttribute<XmlTypeAttribute>();
            if (attribute != null)
            {
                return attribute.TypeName;
            }

            return string.Empty;
        }

        /// <summary>
        /// With XPath "Root/Settings" and type name "Printer" this gives "Root/Settings/Printer"; a
        /// missing attribute contributes an empty part, but the "/" separator is still inserted.
        /// </summary>
        public static string GetFullXPath(Type type)
        {
            return GetXPath(type) + "/" + GetXName(type);
        }

        /// <summary>
        /// TypeDescriptor returns the runtime type's properties, so defaults declared on derived
        /// classes are applied too; values are written through each property's setter rather than
        /// to backing fields.
        /// </summary>
        public Setting()
        {
            foreach (PropertyDescriptor prop in TypeDescriptor.GetProperties(this))
            {
                DefaultValueAttribute attribute = (DefaultValueAttribute)prop.Attributes[typeof(DefaultValueAttribute)];

                if (attribute != null)
                {
                    prop.SetValue(this, attribute.Value);
                }
            }
        }

        /// <summary>
        /// Returns the first validation message for the named property, or null when it passes or
        /// the name matches no property; hidden from editors and XML serialization.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public string this[string columnName]
        {
            get
            {
                // Ordinary attributes are tested against the property value, while
                // context-requiring attributes are tested against the whole object. Union is lazy,
                // so FirstOrDefault stops at the first failure, and messages from the first query
                // come first.
                string attributeError = (from prop in TypeDescriptor.GetProperties(this).Cast<PropertyDescriptor>()
                                         from attribute in prop.Attributes.OfType<ValidationAttribute>()
                                         where prop.Name == columnName
                                         where !IsRequiresValidationContext(attribute)
                                         where !attribute.IsValid(prop.GetValue(this))
                                         select attribute.FormatErrorMessage(string.Empty))
                    .Union(from prop in TypeDescriptor.GetProperties(this).Cast<PropertyDescriptor>()
                                             from attribute in prop.Attributes.OfType<ValidationAttribute>()
                                             where prop.Name == columnName
                                             where IsRequiresValidationContext(attribute)
                                             where !attribute.IsValid(this)
                                             select attribute.FormatErrorMessage(string.Empty))
                    .FirstOrDefault();

                return attributeError;
            }
        }

        /// <summary>
        /// True only for attributes that implement IRequiresValidationContext and report that they
        /// need it; those are checked against the object instead of a single value.
        /// </summary>
        private bool IsRequiresValidationContext(ValidationAttribute attribute)
        {
            IRequiresValidationContext requiresValidationContext = attribute as IRequiresValidationContext;

            return requiresValidationContext != null && requiresValidationContext.RequiresValidationContext;
        }

        /// <summary>
        /// The result is lazy, so each enumeration re-runs every validation attribute against the
        /// current property values.
        /// </summary>
        public IEnumerable<ErrorInfo> GetErrors()
        {
            IEnumerable<ErrorInfo> propertyErrors = (from prop in TypeDescriptor.GetProperties(this).Cast<PropertyDescriptor>()
                                                     from attribute in prop.Attributes.OfType<ValidationAttribute>()
                                                     where !IsRequiresValidationContext(attribute)
                                                     where !attribute.IsValid(prop.GetValue(this))
                                                     select new ErrorInfo()
                                                                          {
                                                                              ErrorText = attribute.FormatErrorMessage(string.Empty)
                                                                          })
                    .Union(from prop in TypeDescriptor.GetProperties(this).Cast<PropertyDescriptor>()
                           from attribute in prop.Attributes.OfType<ValidationAttribute>()
                           where IsRequiresValidationContext(attribute)
                           where !attribute.IsValid(this)
                           select new ErrorInfo()
                                                       {
                                                           ErrorText = attribute.FormatErrorMessage(string.Empty)
                                                       });

            // Validation attributes placed on the class itself receive the whole object, so they
            // can check rules that span several properties.
            IEnumerable<ErrorInfo> classErrors = (from classAttribute in GetType().GetCustomAttributes<ValidationAttribute>()
                                                  where !classAttribute.IsValid(this)
                                                  select new ErrorInfo()
                                                                       {
                                                                           ErrorText = classAttribute.FormatErrorMessage(string.Empty)
                                                                       });

            return propertyErrors.Union(classErrors);
        }

        /// <summary>
        /// Writes to info only when the property fails, leaving the caller's defaults in place for
        /// valid input.
        /// </summary>
        public void GetPropertyError(string propertyName, ErrorInfo info)
        {
            string columnError = this[propertyName];

            if (!string.IsNullOrEmpty(columnError))
            {
                SetErrorInfo(info, columnError, ErrorType.Critical);
            }
        }

        private void SetErrorInfo(ErrorInfo info, string errorText, ErrorType errorType)
        {
            info.ErrorText = errorText;
            info.ErrorType = errorType;
        }

        public void GetError(ErrorInfo info)
        {
            var errors = GetErrors();
            // The errors are materialized once so that checking for any error and reading the
            // first one do not run validation twice.
            ErrorInfo[] errorsArray = errors as ErrorInfo[] ?? errors.ToArray();

            if (errors != null && errorsArray.Any())
            {
                SetErrorInfo(info, errorsArray.First().ErrorText, ErrorType.Critical);
            }
        }


        /// <summary>
        /// Set by OnPropertyChanged and never cleared in this class; kept out of editors and
        /// serialized XML.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public bool Changed { get; set; }


        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills in the calling property's name when no argument is passed.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            Changed = true;

            // The handler is copied to a local so that an unsubscribe between the null check and
            // the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
