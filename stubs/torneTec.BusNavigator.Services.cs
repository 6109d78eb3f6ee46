// Stands in for the host application's application access (namespace torneTec.BusNavigator.Services):
// a plain provider with a settable version identifier and no layouts.
using System;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Services;

namespace torneTec.BusNavigator.Services
{
    /// <summary>The host's application access: version identifier, no experiment and no layouts open.</summary>
    public class ApplicationAccessProvider : IApplicationAccessProvider
    {
        public ApplicationAccessProvider(string applicationVersionIdentifier)
        {
            ApplicationVersionIdentifier = applicationVersionIdentifier;
        }

        public IBnvLayoutManagement LayoutManagement { get; set; }

        public bool LayoutFileExistsInActiveExperiment(string name) => false;

        public object GetAutomationDocument(object document) =>
            document ?? throw new ArgumentException("The 'document' argument must not be null.", nameof(document));

        public string ApplicationVersionIdentifier { get; }
    }
}
