/*
 * Shows a borderless popup tinted and iconed by message style, kept in a shared static list where
 * index 0 is the newest. Whenever that list changes, every popup's MarginTop is recomputed from
 * its list position. A per-frame render handler then centers each popup horizontally over the main
 * window, at that offset below the main window's top. A four-second fade, or the close button,
 * runs DestroyPopup, which unhooks the handlers, closes the window, drops it from the list and
 * restacks the rest.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using NortaRio.Core.Controls;
using NortaRio.Core.Dialogs.Enums;
using static NortaRio.Core.Controls.ZalnerexDesignIconKind;

namespace NortaRio.Core.Dialogs.Controls
{
    /// <summary>
    /// Interaction logic for MessageDialogPopupWindowView.xaml
    /// </summary>
    public partial class MessageDialogPopupWindowView : Window
    {
        /// <summary>
        /// Shared by all instances; list order sets the stacking, and the newest popup sits at
        /// index 0, the top slot.
        /// </summary>
        private static readonly List<MessageDialogPopupWindowView> _messagesPopups = new List<MessageDialogPopupWindowView>();

        public double MarginTop { get; set; }
        public const double DefaultMarginTop = 50;
        private const double LifetimePopup = 4;

        public MessageDialogPopupWindowView(PopupMessageStyle messageStyle, string message)
        {
            InitializeComponent();
            // Inserted before restacking so the new popup gets its own MarginTop, while every
            // older popup moves down one slot.
            _messagesPopups.Insert(0, this);
            HandleAllUpdatingPositionsPopup();
            SetIcon(messageStyle);
            SetMessage(message);
            SetBackground(messageStyle);
            SetPositions();
            SetAnimation();
        }

        private static void HandleAllUpdatingPositionsPopup(object sender = null, EventArgs e = null)
        {
            for (var i = 0; i < _messagesPopups.Count; i++)
            {
                // With Height 50 from the XAML, index 0 gets 50, index 1 gets 100 and index 2 gets
                // 150.
                _messagesPopups[i].MarginTop = _messagesPopups[i].Height * i + DefaultMarginTop;
            }
        }

        public void DestroyPopup()
        {
            Activated -= HandleUpdatingPositions;
            Activated -= HandleAllUpdatingPositionsPopup;
            // Rendering is a static event, so until this handler is removed it keeps a reference
            // to this window and repositions it every frame.
            CompositionTarget.Rendering -= HandleUpdatingPositions;
            Close();
            _messagesPopups.Remove(this);
            // Renumbers the remaining popups so the slot this one held is filled by those below
            // it.
            HandleAllUpdatingPositionsPopup();
            HandleUpdatingPositions();
        }

        private void SetBackground(PopupMessageStyle messageStyle)
        {
            // Any other style value leaves MainBorder without a background.
            switch (messageStyle)
            {
                case PopupMessageStyle.Success:
                    MainBorder.Background = (SolidColorBrush)new BrushConverter().ConvertFromString("Green");
                    break;
                case PopupMessageStyle.Warning:
                    MainBorder.Background = (SolidColorBrush)new BrushConverter().ConvertFromString("Orange");
                    break;
                case PopupMessageStyle.Error:
                    MainBorder.Background = (SolidColorBrush)new BrushConverter().ConvertFromString("Red");
                    break;
            }
        }

        private void SetMessage(string message)
        {
            MessageTextBlock.Text = message;
        }

        private void SetIcon(PopupMessageStyle messageStyle)
        {
            switch (messageStyle)
            {
                case PopupMessageStyle.Success:
                    CorecontrolsPackIcon.Kind = CheckMark;
                    break;
                case PopupMessageStyle.Warning:
                    CorecontrolsPackIcon.Kind = Warning;
                    break;
                case PopupMessageStyle.Error:
                    CorecontrolsPackIcon.Kind = CrestPopupMessage;
                    break;
            }
        }

        public void SetOwner(Window owner)
        {
            Owner = owner;
        }

        private void SetPositions()
        {
            Activated += HandleUpdatingPositions;
            Activated += HandleAllUpdatingPositionsPopup;
            // Rendering fires once per frame, so the popup follows the main window as it moves;
            // the Activated handlers also restack and reposition when the popup is activated.
            CompositionTarget.Rendering += HandleUpdatingPositions;
        }

        public void HandleUpdatingPositions(object sender = null, EventArgs e = null)
        {
            Top = Application.Current.MainWindow.Top + MarginTop;
            // Main window at Left 100 with Width 800 and popup Width 350 gives 100 + 400 - 175 =
            // 325.
            Left = Application.Current.MainWindow.Left + (Application.Current.MainWindow.Width / 2) - (Width / 2);
        }

        private void SetAnimation()
        {
            // Fades MainBorder from 1 to 0.05 over LifetimePopup seconds; the window closes when
            // the animation completes, not when opacity reaches zero.
            var animation = new DoubleAnimation(1, 0.05, TimeSpan.FromSeconds(LifetimePopup));
            animation.Completed += (sender, e) => { DestroyPopup(); };
            MainBorder.BeginAnimation(OpacityProperty, animation);
        }

        /// <summary>
        /// Destruye el popup cuando se le da a la X
        /// </summary>
        /// <param name="sender">Objeto origen que ha causado el evento click</param>
        private void OnClickPopup(object sender, RoutedEventArgs e)
        {
            DestroyPopup();
        }
    }
}
