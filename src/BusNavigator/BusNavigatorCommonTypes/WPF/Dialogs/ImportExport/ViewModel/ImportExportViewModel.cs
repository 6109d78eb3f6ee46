/*
 * Drives the import/export dialog: it loads the model's items sorted by name, together with the
 * overwrite flag, and lets the user change selections through select-all, deselect-all and invert
 * commands. On Import or Export it writes every item's selection and the flag back to the model.
 * Closing is signalled through DialogResult: Cancel and Import always set it, while Export sets it
 * only when the model's Export succeeds. Titles fall back to resource strings when the model
 * supplies none.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Helper;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Properties;
using torneTec.BusNavigator.BusNavigatorCommonTypes.WPF.Dialogs.ImportExport.DialogModel;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.WPF.Dialogs.ImportExport.ViewModel;

#pragma warning disable CA1506
public sealed class ImportExportViewModel : BaseViewModel
{
    private readonly IDialogModel model;
    private DelegateCommand? cancelCommand;
    private DelegateCommand? deselectAllCommand;
    private DelegateCommand? invertSelectionCommand;
    private bool? dialogResult;
    private DelegateCommand? exportCommand;
    private DelegateCommand? importCommand;
    private DelegateCommand? selectAllCommand;
    private RelayCommand? helpCommand;
    private ObservableCollection<SelectableItemViewModel>? selectableItems;
    private SelectableItemViewModel? selectedItem;


    public ImportExportViewModel(IDialogModel model)
    {
        this.model = model;
        ReadFromModel();
    }

    public SelectableItemViewModel? SelectedItem
    {
        get => selectedItem;
        set
        {
            selectedItem = value;
            OnPropertyChanged(nameof(SelectedItem));
        }
    }

    public ICommand CancelCommand
    {
        // Commands are created on first access and cached, so every read returns the same
        // instance.
        get { return cancelCommand ??= new DelegateCommand(ExecuteCancelCommand); }
    }

    public ICommand DeselectAllCommand
    {
        get { return deselectAllCommand ??= new DelegateCommand(ExecuteDeselectAllCommand); }
    }

    public ICommand InvertSelectionCommand
    {
        get { return invertSelectionCommand ??= new DelegateCommand(ExecuteInvertSelectionCommand); }
    }

    public ICommand HelpCommand
    {
        get { return helpCommand ??= new RelayCommand(ExecuteHelpCommand); }
    }

    public bool? DialogResult
    {
        get { return dialogResult;}
        set
        {
            // Skipping equal values avoids a redundant PropertyChanged notification.
            if (dialogResult == value)
            {
                return;
            }
            
            dialogResult = value;
            OnPropertyChanged(nameof(DialogResult));
        }
    }

    public string DialogTitle
    {
        get { return model.DialogTitle ?? Resource.ImportExportDialogTitleFallback; }
    }

    public bool ExportButtonVisibility
    {
        get { return model.IsExportButtonVisible; }
    }

    public ICommand ExportCommand
    {
        get
        {
            
            // Export and Import are enabled only while at least one item is selected, through
            // CanExecuteImportExport.
            return exportCommand ??= new DelegateCommand(ExecuteExportCommand,CanExecuteImportExport);
        }
    }

    public bool ImportButtonVisibility
    {
        get { return model.IsImportButtonVisible; }
    }

    public ICommand ImportCommand
    {
        get
        {
            
            return importCommand ??= new DelegateCommand(ExecuteImportCommand,CanExecuteImportExport);
        }
    }

    public string ItemsTitle
    {
        get { return model.ItemsTitle ?? Resource.ImportExportDialogItemsTitleFallback; }
    }

    public string OptionsTitle
    {
        get { return model.OptionsTitle ?? Resource.ImportExportDialogOptionsTitleFallback; }
    }

    public bool OverwriteIfExists { get; set; }

    public ObservableCollection<SelectableItemViewModel>? SelectableItems
    {
        get => selectableItems;
        set
        {
            selectableItems = value;
            // Assigning a non-empty collection also selects its first item; an empty or null
            // collection leaves SelectedItem as it was.
            var firstItem = SelectableItems?.FirstOrDefault();
            if (firstItem != null)
            {
                SelectedItem = firstItem;
            }

            OnPropertyChanged(nameof(SelectableItems));
        }
    }

    public ICommand SelectAllCommand
    {
        get { return selectAllCommand ??= new DelegateCommand(ExecuteSelectAllCommand); }
    }

    private bool CanExecuteImportExport()
    {
        return SelectableItems.Any(cs => cs.IsSelected);
    }

    private void ExecuteCancelCommand()
    {
        DialogResult = false;
    }

    private void ExecuteExportCommand()
    {
        WriteToModel();
        // DialogResult becomes true only when the model's Export reports success; a false result
        // leaves it unchanged.
        if (model.Export())
        {
            DialogResult = true;
        }
    }

    private void ExecuteImportCommand()
    {
        WriteToModel();
        // Unlike Export, no model import method is called here; the selections are stored and
        // success is reported.
        DialogResult = true;
    }

    private void ExecuteHelpCommand(object obj)
    {
        model.ShowHelp();
    }

    private void ExecuteSelectAllCommand()
    {
        this.ExecuteSelectAllCommand(true);
    }

    private void ExecuteDeselectAllCommand()
    {
        this.ExecuteSelectAllCommand(false);
    }

    private void ExecuteInvertSelectionCommand(object selectedItems)
    {
        // Acts only on a parameter that is an IList<object>; any other parameter does nothing.
        if (selectedItems is IList<object> iList)
        {
            bool state = false;

            // The loop ends with true as soon as any listed item is unselected, and otherwise ends
            // with false. Example: [selected, unselected] gives true, so both become selected;
            // [selected, selected] gives false, so both are cleared.
            foreach (var item in iList)
            {
                if (item is SelectableItemViewModel iVm)
                {
                    state = !iVm.IsSelected;
                    if (state)
                    {
                        break;
                    }
                }
            }

            foreach (var item in iList)
            {
                if (item is SelectableItemViewModel iVm)
                {
                    iVm.IsSelected = state;
                }
            }
        }
    }

    private void ExecuteSelectAllCommand(bool select)
    {
        // Sets every item in the collection, not only the highlighted ones.
        foreach (var item in SelectableItems)
        {
            item.IsSelected = select;
        }
    }

    private void ReadFromModel()
    {
        // Items are ordered by ItemModel.Name, and the SelectableItems setter then makes the first
        // one SelectedItem.
        SelectableItems = new ObservableCollection<SelectableItemViewModel>(
            model.GetViewModelItems().OrderBy(item => item.ItemModel.Name)
        );

        OverwriteIfExists = model.OverwriteIfExists;
    }

    private void WriteToModel()
    {
        foreach (var item in SelectableItems)
        {
            // Each item's Guid is sent with its current state, so the model receives unselected
            // items as well as selected ones.
            model.SetSelected(item.ItemModel.Guid, item.IsSelected);
        }

        model.OverwriteIfExists = OverwriteIfExists;
    }
}
#pragma warning restore CA1506
