/*
 * Abstract validation attribute that passes when a value equals the named property of some item in
 * a list supplied by a subclass.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using Ixledex.ServiceMain.Common;

namespace Ixledex.ServiceMain.Validation {
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = true)]
    public abstract class ContainsAttribute : ValidationAttribute {

        protected IEnumerable list;
	    protected string propertyName;

	    public override bool IsValid(object value) {
            // Null or empty text is not checked and passes.
            if (value == null || String.IsNullOrEmpty(value.ToString())) {
                return true;
            }

            object first = list.Cast<object>().FirstOrDefault();
            // An empty list rejects every non-empty value.
            if (first == null) {
                return false;
            }
            // The property is looked up on the first item's runtime type and read from every item.
            // object.Equals compares boxed values, so an int 3 matches an int Code 3 but not a
            // long 3.
            Type type = first.GetType();
            var property = type.GetProperty(propertyName);
            return list.Cast<object>().FirstOrDefault(i => Equals(property.GetValue(i), value)) != null;
        }
    }
}
