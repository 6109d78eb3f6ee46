/*
 * Pairs an item with a checked flag that bound views can follow through PropertyChanged.
 */
using torneTec.BusNavigator.BusNavigatorCommonTypes.Helper;
using torneTec.BusNavigator.BusNavigatorCommonTypes.WPF.Dialogs.ImportExport.DialogModel;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.WPF.Dialogs.ImportExport.ViewModel;

/// <summary>
/// One row of the import/export dialog: an item and whether it is checked.
/// </summary>
public class SelectableItemViewModel : BaseViewModel
{
    private bool isSelected;

    public SelectableItemViewModel(IItemModel itemModel, bool isSelected = false)
    {
        ItemModel = itemModel;
        // Set through the field, so construction raises no PropertyChanged.
        this.isSelected = isSelected;
    }

    public IItemModel ItemModel { get; }

    public bool IsSelected
    {
        get => isSelected;
        set
        {
            // Setting the current value again raises no event, so repeated UI writes cause no
            // needless updates.
            if (isSelected == value)
            {
                return;
            }

            isSelected = value;
            OnPropertyChanged(nameof(IsSelected));
        }
    }
}
