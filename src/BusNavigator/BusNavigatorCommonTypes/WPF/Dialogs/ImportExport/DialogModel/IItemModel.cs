namespace torneTec.BusNavigator.BusNavigatorCommonTypes.WPF.Dialogs.ImportExport.DialogModel
{
    /// <summary>
    /// IItemModel
    /// </summary>
    public interface IItemModel
    {
        /// <summary>
        /// Gets the Guid of the model object
        /// </summary>
        object Guid { get; }

        /// <summary>
        /// Gets the Name of the model object
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the Tooltip for the model object
        /// </summary>
        string Tooltip { get; }
    }
}
