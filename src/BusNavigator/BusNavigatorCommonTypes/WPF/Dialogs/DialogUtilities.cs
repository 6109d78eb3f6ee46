/*
 * Changes a WPF window's Win32 style bits through GetWindowLong and SetWindowLong, and keeps a
 * static list of dialog windows whose last entry counts as the topmost. The style methods act
 * through the window handle, so they take effect only once that handle exists, as in a Loaded
 * handler.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.WPF.Dialogs
{
    public class DialogUtilities
    {

        // turn off ability to maximize, minimize, and close the window
        public const int GwlStyle = -16;
        public const int WsMaximizebox = 0x10000;
        public const int WsMinimizebox = 0x20000;
        public const int WsSysMenu = 0x00080000; 

        [DllImport("user32.dll")]
        public static extern int SetWindowLong(nint handle, int index, int newValue);

        [DllImport("user32.dll")]
        public static extern int GetWindowLong(nint handle, int index);


        public static void SetDialogSetting(Window window)
        {
            var interopHelper = new WindowInteropHelper(window);
            var value = (long)GetWindowLong(interopHelper.Handle, GwlStyle);

            // Reads the current style and clears only the maximize and minimize box bits, keeping
            // every other style bit.
            SetWindowLong(interopHelper.Handle, GwlStyle, (int)(value & ~WsMaximizebox & ~WsMinimizebox));
        }

        public static void SetMinimalDialogSettings(Window window)
        {
            var interopHelper = new WindowInteropHelper(window);
            var value = (long)GetWindowLong(interopHelper.Handle, GwlStyle);

            // Clearing the system menu bit also removes the caption's close button.
            SetWindowLong(interopHelper.Handle, GwlStyle, (int)(value & ~WsSysMenu));
        }

        /// <summary>
        /// Shared by all dialogs in the process; the order in which windows are added decides which
        /// one GetTopMostWindow returns.
        /// </summary>
        private static List<Window> windowStack = new List<Window>();

        public static void AddWindowToStack(Window window)
        {
            windowStack.Add(window);
        }

        public static void RemoveWindowFromStack(Window window)
        {
            windowStack.Remove(window);
        }

        public static Window GetTopMostWindow()

        {
            if (windowStack.Count > 0)
            {
                return windowStack[windowStack.Count - 1];
            }
            else
            {
                return null;
            }
        }
    }
}
