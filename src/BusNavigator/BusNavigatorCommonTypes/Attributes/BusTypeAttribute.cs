/*
 * Labels a property or field for one bus type with a group, display string and generator options,
 * all fixed in the constructor; AllowMultiple lets one member carry an instance per bus type.
 */
using System;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;


namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Attributes
{
    [AttributeUsage(AttributeTargets.Property|AttributeTargets.Field, AllowMultiple=true)]
    public class BusTypeAttribute : Attribute
    {
        public BusTypeAttribute(DataFieldGroup group, BusType busType, string displayString, DataFieldGeneratorOptions generatorOptions)
        {
            BusType = busType;
            Group = group;
            DisplayString = displayString;
            GeneratorOptions = generatorOptions;
        }

        public string DisplayString { get; }

        public DataFieldGeneratorOptions GeneratorOptions { get; }

        public BusType BusType { get; }

        public DataFieldGroup Group { get; }
    }
}
