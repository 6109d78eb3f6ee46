/*
 * Marks properties and methods, optionally naming an Interface type, and is kept only where
 * GENERATE is defined.
 */
using System;
using System.Diagnostics;


namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Attributes
{
    [Conditional("GENERATE")]
    [AttributeUsage(AttributeTargets.Property|AttributeTargets.Method, AllowMultiple=false)]
    public class AutomatableAttribute: Attribute
    {
        public Type Interface { get; set; }
    }
}
