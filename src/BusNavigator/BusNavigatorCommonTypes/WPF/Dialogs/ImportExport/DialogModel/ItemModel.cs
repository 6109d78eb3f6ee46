/*
 * Holds an item's read-only key, display name and optional tooltip; the view model passes Guid
 * back to the dialog model when it saves selections.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.WPF.Dialogs.ImportExport.DialogModel
{
    public class ItemModel : IItemModel
    {
        public ItemModel(object guid, string name, string? toolTip)
        {
            Guid = guid;
            Name = name;
            Tooltip = toolTip;
        }

        public object Guid { get; }

        public string Name { get; }

        public string? Tooltip { get; }
    }
}
