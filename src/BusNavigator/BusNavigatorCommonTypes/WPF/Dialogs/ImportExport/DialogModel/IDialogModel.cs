using System.Collections.Generic;
using torneTec.BusNavigator.BusNavigatorCommonTypes.WPF.Dialogs.ImportExport.ViewModel;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.WPF.Dialogs.ImportExport.DialogModel
{
    /// <summary>
    /// IDialogModel
    /// </summary>
    public interface IDialogModel
    {
        /// <summary>
        /// Gets the dialog title.
        /// </summary>
        string DialogTitle { get; }
        /// <summary>
        /// Gets a value indicating whether the Export button is visible.
        /// </summary>
        bool IsExportButtonVisible { get; }
        /// <summary>
        /// Gets a value indicating whether the Import button is visible.
        /// </summary>
        bool IsImportButtonVisible { get; }
        /// <summary>
        /// Gets the items title.
        /// </summary>
        string ItemsTitle { get; }
        /// <summary>
        /// Gets the options title.
        /// </summary>
        string OptionsTitle { get; }
        /// <summary>
        /// Gets or sets a value indicating whether existing files shall be overwritten.
        /// </summary>
        bool OverwriteIfExists { get; set; }

        /// <summary>
        /// Writes the currently checked items into a file(s).
        /// </summary>
        /// <returns><see langword="true"/> if the export was successful.</returns>
        bool Export();

        /// <summary>
        /// Returns a collection of selectable items (checkbox + item).
        /// </summary>
        IList<SelectableItemViewModel> GetViewModelItems();

        /// <summary>
        /// Marks the selectable item as checked or unchecked.
        /// </summary>
        /// <param name="itemGuid">The item's Guid (see <see cref="IItemModel.Guid"/>).</param>
        /// <param name="selected">
        /// <see langword="true"/> to select the item, <see langword="false"/> to deselect.
        /// </param>
        void SetSelected(object itemGuid, bool selected);

        /// <summary>
        /// Shows the help for the dialog model.
        /// </summary>
        void ShowHelp();
    }
}
