/*
 * Defines an attached bool? DialogResult property whose changes are copied into
 * Window.DialogResult, so setting it through the property or a binding can close a window shown as
 * a dialog.
 */
using System.Windows;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.WPF.Behavior
{
    public class DialogResultBehavior
    {
        public static readonly DependencyProperty DialogResultProperty = DependencyProperty.RegisterAttached(
            "DialogResult",
            typeof(bool?),
            typeof(DialogResultBehavior),
            new PropertyMetadata(DialogResultPropertyChanged));

        private static void DialogResultPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            // On any element other than a Window, the change is ignored.
            if (dependencyObject is Window window)
            {
                window.DialogResult = e.NewValue as bool?;
            }
        }

        public static bool? GetDialogResult(Window childWindow)
        {
            return childWindow.GetValue(DialogResultProperty) as bool?;
        }

        public static void SetDialogResult(Window childWindow, bool? value)
        {
            childWindow.SetValue(DialogResultProperty, value);
        }
    }
}
