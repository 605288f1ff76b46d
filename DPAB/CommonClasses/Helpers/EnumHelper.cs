using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DPABCommonClasses.Helpers
{
    public static class EnumHelper
    {
        /// <summary>
        /// One Key/Value pair for each value of the enum: the value itself and its Description
        /// attribute, or its name when it has none. Made to fill a ComboBox.
        /// </summary>
        public static List<KeyValuePair<object, string>> ToList(Type enumType)
        {
            return Enum.GetValues(enumType).Cast<object>()
                .Select(v => new KeyValuePair<object, string>(v,
                    enumType.GetField(v.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false)
                        .Cast<DescriptionAttribute>().Select(d => d.Description).FirstOrDefault() ?? v.ToString()))
                .ToList();
        }
    }
}
