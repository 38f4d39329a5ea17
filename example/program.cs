/*
 * Example caller: opens a plain main window and, once it is shown, one popup of each style over it.
 * WPF runs on Windows only; on Linux this builds and does not run.
 */
using System;
using System.Windows;
using NortaRio.Core.Dialogs.Controls;
using NortaRio.Core.Dialogs.Enums;

namespace NortaRio.Core.Example
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            var app = new Application();
            var mainWindow = new Window { Title = "NortaRio.Core popup example", Width = 800, Height = 450 };
            mainWindow.ContentRendered += (sender, e) =>
            {
                ShowPopup(mainWindow, PopupMessageStyle.Success, "Saved.");
                ShowPopup(mainWindow, PopupMessageStyle.Warning, "Disk almost full.");
                ShowPopup(mainWindow, PopupMessageStyle.Error, "Could not connect.");
            };
            app.Run(mainWindow);
        }

        private static void ShowPopup(Window owner, PopupMessageStyle style, string message)
        {
            var popup = new MessageDialogPopupWindowView(style, message);
            popup.SetOwner(owner);
            popup.Show();
        }
    }
}
