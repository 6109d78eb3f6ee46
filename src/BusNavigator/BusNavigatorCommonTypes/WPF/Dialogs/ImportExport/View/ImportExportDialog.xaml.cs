/*
 * Code-behind for the import/export window: it builds its view model from the dialog model. On
 * Loaded it strips the maximize and minimize boxes and registers itself as the topmost dialog, and
 * on Unloaded it removes itself again.
 */
using System.Windows;
using torneTec.BusNavigator.BusNavigatorCommonTypes.WPF.Dialogs.ImportExport.DialogModel;
using torneTec.BusNavigator.BusNavigatorCommonTypes.WPF.Dialogs.ImportExport.ViewModel;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.WPF.Dialogs.ImportExport.View;

public partial class ImportExportDialog : Window
{
    public ImportExportDialog(IDialogModel model)
    {
        DataContext = new ImportExportViewModel(model);
        InitializeComponent();
        this.Loaded += OnLoaded;
        this.Unloaded += OnUnloaded;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        DialogUtilities.SetDialogSetting(this);
        DialogUtilities.AddWindowToStack(this);
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        DialogUtilities.RemoveWindowFromStack(this);
    }
}
