/*
 * Runs data-annotation ValidationAttribute checks on an object and reports the results in the
 * ErrorInfo form used by DevExpress's DXErrorProvider. Attributes found through TypeDescriptor on
 * each property are checked against that property's value. Attributes that report needing a
 * validation context are checked against the whole object instead, and GetErrors also checks
 * attributes placed on the object's class. The ErrorInfo overloads copy the first message found
 * into the caller's ErrorInfo as critical and leave it untouched when nothing fails, while IsValid
 * is true only when GetErrors yields nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using DevExpress.XtraEditors.DXErrorProvider;
using Ixledex.CashRegister.Messages.Validation;

namespace Ixledex.ServiceMain.Common.Common
{
    public static class DxDataErrorInfoHelper
    {
        public static void GetPropertyError(object obj, string propertyName, ErrorInfo info)
        {
            var errorText = GetPropertyError(obj, propertyName);
            if (!string.IsNullOrEmpty(errorText))
            {
                SetErrorInfo(info, errorText, ErrorType.Critical);
            }
        }

        public static void GetError(object obj, ErrorInfo info)
        {
            var errors = GetErrors(obj);
            // GetErrors returns a deferred query. Turning it into an array once keeps Any and
            // First from each running every validator again.
            var errorInfos = errors as ErrorInfo[] ?? errors.ToArray();
            if (errors != null && errorInfos.Any())
            {
                SetErrorInfo(info, errorInfos.First().ErrorText, ErrorType.Critical);
            }
        }

        private static void SetErrorInfo(ErrorInfo info, string errorText, ErrorType errorType)
        {
            info.ErrorText = errorText;
            info.ErrorType = errorType;
        }

        /// <summary>
        /// Returns the first failing message for the named property, or null when every attribute
        /// on it passes or no property has that name. Value-checked attributes come before context
        /// attributes, and Union drops repeated texts, so two attributes with the same message give
        /// one entry.
        /// </summary>
        public static string GetPropertyError(object obj, string propertyName)
        {
            // Messages are formatted with an empty field name, so a message template that inserts
            // the name gets an empty string there.
            return
                TypeDescriptor.GetProperties(obj)
                    .Cast<PropertyDescriptor>()
                    .SelectMany(prop => prop.Attributes.OfType<ValidationAttribute>(),
                        (prop, attribute) => new { prop, attribute })
                    .Where(b => b.prop.Name == propertyName &&
                                !IsRequiresValidationContext(b.attribute) &&
                                !b.attribute.IsValid(b.prop.GetValue(obj)))
                    .Select(b => b.attribute.FormatErrorMessage(String.Empty))
                    .Union(
                        TypeDescriptor.GetProperties(obj)
                            .Cast<PropertyDescriptor>()
                            .SelectMany(prop => prop.Attributes.OfType<ValidationAttribute>(),
                                (prop, attribute) => new {prop, attribute})
                            .Where(b => b.prop.Name == propertyName &&
                                        IsRequiresValidationContext(b.attribute) &&
                                        !b.attribute.IsValid(obj))
                            .Select(b => b.attribute.FormatErrorMessage(String.Empty)))
                    .FirstOrDefault();
        }

        /// <summary>
        /// Nothing is cached, so each enumeration reruns all validators and reads the property
        /// values afresh.
        /// </summary>
        public static IEnumerable<ErrorInfo> GetErrors(object obj)
        {
            return TypeDescriptor.GetProperties(obj)
                    .Cast<PropertyDescriptor>()
                    .SelectMany(prop => prop.Attributes.OfType<ValidationAttribute>(),
                        (prop, attribute) => new { prop, attribute })
                    .Where(b => !IsRequiresValidationContext(b.attribute) &&
                                !b.attribute.IsValid(b.prop.GetValue(obj)))
                    .Select(b => new ErrorInfo
                        {
                            ErrorText = b.attribute.FormatErrorMessage(String.Empty)
                        })
                    .Union(TypeDescriptor.GetProperties(obj)
                            .Cast<PropertyDescriptor>()
                            .SelectMany(prop => prop.Attributes.OfType<ValidationAttribute>(),
                                (prop, attribute) => new { prop, attribute })
                            .Where(b => IsRequiresValidationContext(b.attribute) && !b.attribute.IsValid(obj))
                            .Select(b => new ErrorInfo
                            {
                                ErrorText = b.attribute.FormatErrorMessage(String.Empty)
                            }))
                    .Union(
                        obj.GetType()
                            .GetCustomAttributes<ValidationAttribute>()
                            .Where(classAttribute => !classAttribute.IsValid(obj))
                            .Select(
                                classAttribute =>
                                    new ErrorInfo
                                    {
                                        ErrorText = classAttribute.FormatErrorMessage(String.Empty)
                                    })
                    );
        }

        /// <summary>
        /// Attributes that do not implement IRequiresValidationContext count as not needing a
        /// context and are checked against the property value.
        /// </summary>
        private static bool IsRequiresValidationContext(ValidationAttribute attribute)
        {
            var attr = attribute as IRequiresValidationContext;
            return attr != null && attr.RequiresValidationContext;
        }

        public static bool IsValid(object obj)
        {
            var result = GetErrors(obj);
            // Any stops enumerating at the first failing attribute, so the remaining validators
            // are not run.
            return result == null || !result.Any();
        }
    }
}
