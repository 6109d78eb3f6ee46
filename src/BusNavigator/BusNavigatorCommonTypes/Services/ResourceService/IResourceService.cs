/*
 * Produces icons as System.Drawing images, either by resource name or from message and signal
 * parameter objects, and builds the matching icon names from the same parameters.
 */
using System.Drawing;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services.ResourceService
{
    public interface IResourceService
    {
        #region buildIconMethods
        System.Drawing.Image GetIconByName(string resourceName);

        System.Drawing.Image GetMessageIcon(MessageIconParams messageIconParams);

        System.Drawing.Image GetSignalIcon(SignalIconParams signalIconParams);
        #endregion

        #region buildIconNameMethods
        string GetMessageIconName(MessageIconParams messageIconParams);

        string GetSignalIconName(SignalIconParams signalIconParams);
        #endregion
    }

}
