/*
 * Picks the WPF data template that shows a setting by testing the item's runtime type in a fixed
 * order. It returns null for any item that no test matches.
 */
using System.Windows;
using System.Windows.Controls;

namespace Ixledex.ServiceMain.Entities.Settings.Base
{
    public class SettingsTemplateSelector : DataTemplateSelector
    {
        public DataTemplate PasswordSettingTemplate { get; set; }
        public DataTemplate StringSettingTemplate { get; set; }
        public DataTemplate IntSettingTemplate { get; set; }
        public DataTemplate BoolSettingTemplate { get; set; }
        public DataTemplate DateTimeSettingTemplate { get; set; }

        public DataTemplate CurrencyModeTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Password must be tested before String because PasswordSetting derives from
            // StringSetting; swapped, password settings would get the plain text template.
            if (item is PasswordSetting) return PasswordSettingTemplate;
           if (item is StringSetting) return StringSettingTemplate;
            if (item is IntSetting) return IntSettingTemplate;
            if (item is BoolSetting) return BoolSettingTemplate;
            if (item is DateTimeSetting) return DateTimeSettingTemplate;
            if (item is CurrencyMode) return CurrencyModeTemplate;
            return null;
        }       
    }
}
