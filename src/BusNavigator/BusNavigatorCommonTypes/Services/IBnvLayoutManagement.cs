using System.Collections.Generic;
using System.Drawing;
using torneTec.Visualization.Automation.Internal;
using torneTec.Visualization.Layouter;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services;

/// <summary>
/// This provider is used as adapter for the ControlDesk layout manager.
/// </summary>
public interface IBnvLayoutManagement
{
    /// <summary>
    /// Creates a new layout document with the specified name and adds it to the active Experiment.
    /// </summary>
    /// <param name="layoutName">The file or display name of the new layout document.</param>
    /// <returns>ILayoutDocument or null.</returns>
    ILayoutDocument AddLayout(string layoutName);

    /// <summary>
    /// Gets a cloned list of all layouts contained in the
    /// active experiment having the given serialization information.
    /// </summary>
    /// <param name="acc">The serialization info, which is using as filter expression. The layout must not to be null.</param>
    /// <returns>The list of layout documents.</returns>
    IList<ILayoutDocument> GetLayoutsByAccessor(torneTec.BusNavigator.Accessor.ISerializationInfo acc);

    /// <summary>
    /// Creates a new instrument based on the specified type
    /// and initializes its properties with the specified
    /// name and layout rectangle. The <paramref name="instrumentType"/> is used to get a corresponding instrument type from the table
    /// InstrumentProviders and create an instance of it. The
    /// instrument created is top-most, i.e. it is drawn after
    /// all other instruments that exist in the specified instrument container.
    /// <br><b>Note</b>: All parameters are mandatory, no parameter is ignored.</br>
    /// </summary>
    /// <param name="instrumentContainer">The instrument container as the instrument new owner. The parameter must not be null.</param>
    /// <param name="instrumentType">The file or assembly name of the instrument provider which is used during the instantiation. The type name must not be null.</param>
    /// <param name="name">The instrument's display name.</param>
    /// <param name="rect">The new instrument layout rectangle.</param>
    /// <returns>The instrument created (or null).</returns>
    ITabbedArrayInstrumentInternal CreateInstrument(object instrumentContainer, string instrumentType, string name, Rectangle rect);
}
