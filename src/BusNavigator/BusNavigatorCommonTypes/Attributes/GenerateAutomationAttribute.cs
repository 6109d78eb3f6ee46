/*
 * Marks interfaces for automation generation; because of Conditional, the attribute is only kept
 * where GENERATE is defined.
 */
using System;
using System.Diagnostics;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Attributes
{
    [Conditional("GENERATE")]
    [AttributeUsage(AttributeTargets.Interface, AllowMultiple=false)]
    public class GenerateAutomationAttribute : Attribute
    { }
}
