using torneTec.Visualization.Automation.Internal;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services;

/// <summary>
/// This provider is used to get access to the global ControlDesk application functions.
/// </summary>
public interface IApplicationAccessProvider
{
    /// <summary>
    /// Gets the layout management class.
    /// </summary>
    torneTec.BusNavigator.BusNavigatorCommonTypes.Services.IBnvLayoutManagement LayoutManagement { get; }

    /// <summary>
    /// This method checks if a specified layout file exists in active experiment.
    /// </summary>
    /// <param name="name">The layout file name.</param>
    /// <returns>True, if active experiment contains such a layout file.</returns>
    bool LayoutFileExistsInActiveExperiment(string name);

    /// <summary>
    /// Gets the Automation Document (Wrapper-Class) from an AccessorBehaivor.
    /// </summary>
    /// <param name="document">The Control Desk Layout Document.</param>
    /// <returns>Automation Document (Wrapper-Class) associated with Control Desk Layout Document.</returns>
    /// <exception cref="System.ArgumentException">The 'document' argument must not be null.</exception>
    object GetAutomationDocument(object document);

	/// <summary>
	/// Gets the ControlDesk application version identifier.
	/// </summary>
	string ApplicationVersionIdentifier { get; }
}
