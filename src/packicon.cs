using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace NortaRio.Core.Controls
{
    /// <summary>
    /// Draws the shape of its Kind, filled with its Foreground and scaled to its size.
    /// </summary>
    public class PackIcon : Control
    {
        /// <summary>
        /// Path markup of each kind on a 24 x 24 grid; with the even-odd fill, inner figures are
        /// cut out of the outer one.
        /// </summary>
        private static readonly Dictionary<ZalnerexDesignIconKind, string> _paths = new Dictionary<ZalnerexDesignIconKind, string>
        {
            { ZalnerexDesignIconKind.CheckMark, "M2,13 L4,11 L9,16 L20,5 L22,7 L9,20 Z" },
            { ZalnerexDesignIconKind.Warning, "M12,2 L23,21 L1,21 Z M11,8 L13,8 L13,15 L11,15 Z M11,17 L13,17 L13,19 L11,19 Z" },
            { ZalnerexDesignIconKind.CrestPopupMessage, "M2,12 A10,10 0 1 1 22,12 A10,10 0 1 1 2,12 Z M7.8,9.2 L9.2,7.8 L12,10.6 L14.8,7.8 L16.2,9.2 L13.4,12 L16.2,14.8 L14.8,16.2 L12,13.4 L9.2,16.2 L7.8,14.8 L10.6,12 Z" }
        };

        public static readonly DependencyProperty KindProperty = DependencyProperty.Register(
            nameof(Kind), typeof(ZalnerexDesignIconKind), typeof(PackIcon),
            new FrameworkPropertyMetadata(ZalnerexDesignIconKind.CheckMark, FrameworkPropertyMetadataOptions.AffectsRender));

        public ZalnerexDesignIconKind Kind
        {
            get { return (ZalnerexDesignIconKind)GetValue(KindProperty); }
            set { SetValue(KindProperty, value); }
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            drawingContext.PushTransform(new ScaleTransform(ActualWidth / 24, ActualHeight / 24));
            drawingContext.DrawGeometry(Foreground, null, Geometry.Parse(_paths[Kind]));
            drawingContext.Pop();
        }
    }
}
