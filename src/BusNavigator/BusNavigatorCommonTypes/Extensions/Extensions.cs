/*
 * Turns enum values into user-facing text by reading the attributes on the enum member through
 * reflection, and falls back to the member's name. It also adds ForEach for any sequence.
 */
using System;
using System.Reflection;
using System.Resources;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Attributes;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Extensions
{
    public static class Extensions
    {
        /// <summary>
        /// The text of the value's DisplayStringAttribute (either datagram generation's), else the value's name.
        /// </summary>
        public static string GetDisplayString(this Enum value)
        {
            // GetField finds no field when ToString gives no single member name, such as an
            // undefined number or a flags combination like "A, B". The name string is then
            // returned.
            FieldInfo field = value.GetType().GetField(value.ToString());
            if (field != null)
            {
                foreach (object attribute in field.GetCustomAttributes(false))
                {
                    if (attribute is DisplayStringAttribute display)
                        return display.DisplayString;
                    if (attribute is Monitoring.DataService.DisplayStringAttribute oldDisplay)
                        return oldDisplay.DisplayString;
                }
            }
            return value.ToString();
        }

        /// <summary>
        /// The resource text named by the value's ResourceDisplayStringAttribute, else the value's name.
        /// </summary>
        public static string GetDisplayStringFromResource(this Enum value, ResourceManager resourceManager)
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            var attribute = field?.GetCustomAttribute<ResourceDisplayStringAttribute>(false);
            // A missing resource key makes GetString return null, which falls back to the value's
            // name, just as a member without the attribute does.
            string text = attribute == null ? null : resourceManager.GetString(attribute.ResourceKey);
            return text ?? value.ToString();
        }

        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            // Runs at once, calling action for each item in enumeration order.
            foreach (T item in source)
                action(item);
        }
    }
}
