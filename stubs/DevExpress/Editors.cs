// Part of the DevExpress stand-in (see Core.cs): editors, edit settings and editor texts.
using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Editors
{
    public class TextEdit : TextBox
    {
    }

    public class PasswordBoxEdit : TextBox
    {
    }

    public enum EditorStringId
    {
        ApplyFilterToolTip,
        ClosePopupToolTip,
    }

    public class EditorLocalizer
    {
        public static EditorLocalizer Active { get; set; } = new EditorLocalizer();

        /// <summary>
        /// Gives the enum member's name as the text, unlike DevExpress, which returns the localized
        /// caption.
        /// </summary>
        public virtual string GetLocalizedString(EditorStringId id) => id.ToString();
    }
}

namespace DevExpress.Xpf.Editors.Settings
{
    public class BaseEditSettings : DependencyObject
    {
    }

    public class ComboBoxEditSettings : BaseEditSettings
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(ComboBoxEditSettings));

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public string ValueMember { get; set; }
        public string DisplayMember { get; set; }
        public bool AllowNullInput { get; set; }
    }

    public class CheckEditSettings : BaseEditSettings
    {
    }

    public class DateEditSettings : BaseEditSettings
    {
    }
}
