/*
 * Describes one data field by group, value type, caption, description, internal name and
 * generation options. When names are omitted, the constructors fill them from the caption.
 */
using System;
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Data {
    public struct DataField {
       public Type Type;
       public string DisplayString;
       public string DescriptionString;
       public string InternalString;
       public DataFieldGeneratorOptions GeneratorOptions;

        public DataFieldGroup Group;

       /// <summary>
       /// Description and internal name fall back to the caption, and the option is Column. E.g.
       /// ('Monitor Time', 'monitorTimestamp') keeps 'Monitor Time' as description.
       /// </summary>
       public DataField(DataFieldGroup group, Type type, string displayString, string internalString = null, string descriptionString = null) {
            this.Type = type;
            this.DisplayString = displayString;
            this.DescriptionString = descriptionString ?? displayString;
            this.InternalString = internalString ?? displayString;
            this.GeneratorOptions = DataFieldGeneratorOptions.Column;
            Group = group;
        }
        /// <summary>
        /// Takes the options explicitly, and the description is always the caption.
        /// </summary>
        public DataField(DataFieldGroup group, Type type, string displayString, DataFieldGeneratorOptions generatorOptions, string internalString = null) {
            this.Type = type;
            this.DisplayString = displayString;
            this.DescriptionString = displayString;
            this.InternalString = internalString ?? displayString;
            this.GeneratorOptions = generatorOptions;
            Group = group;
        }
    }
}
