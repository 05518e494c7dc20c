// Part of the DevExpress stand-in (see Core.cs): bar items and ribbon. A bar item declared in
// BarManager.Items is shown where a link names it; a button item runs its Command when clicked,
// an edit item shows an editor for its EditSettings bound to EditValue.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using DevExpress.Xpf.Editors.Settings;

namespace DevExpress.Xpf.Bars
{
    /// <summary>
    /// Unlike DevExpress, where bar items are not displayed by the manager itself, this
    /// ContentControl keeps Items only as a list and draws nothing for them; a BarItemLink shows an
    /// item.
    /// </summary>
    public class BarManager : ContentControl
    {
        public ObservableCollection<BarItem> Items { get; } = new ObservableCollection<BarItem>();
    }

    public class BarItem : ContentControl
    {
    }

    public class BarItemSeparator : BarItem
    {
    }

    public class ItemClickEventArgs : EventArgs
    {
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarButtonItem : BarItem
    {
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(BarButtonItem));

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public event ItemClickEventHandler ItemClick;

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            ItemClick?.Invoke(this, new ItemClickEventArgs());
            if (Command != null && Command.CanExecute(null))
                Command.Execute(null);
        }
    }

    public class BarEditItem : BarItem
    {
        public static readonly DependencyProperty EditValueProperty = DependencyProperty.Register(
            "EditValue", typeof(object), typeof(BarEditItem), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public object EditValue
        {
            get => GetValue(EditValueProperty);
            set => SetValue(EditValueProperty, value);
        }

        public BaseEditSettings EditSettings { get; set; }

        /// <summary>
        /// The editor is built once, from the EditSettings present at initialization; unlike
        /// DevExpress, setting EditSettings later changes nothing, and AllowNullInput is not read.
        /// </summary>
        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            var caption = Content;
            var binding = new Binding("EditValue") { Source = this, Mode = BindingMode.TwoWay };
            switch (EditSettings)
            {
                case ComboBoxEditSettings combo:
                    var comboBox = new ComboBox { DisplayMemberPath = combo.DisplayMember, SelectedValuePath = combo.ValueMember, MinWidth = 80 };
                    BindingOperations.SetBinding(comboBox, ItemsControl.ItemsSourceProperty, new Binding("ItemsSource") { Source = combo });
                    comboBox.SetBinding(Selector.SelectedValueProperty, binding);
                    Content = Captioned(caption, comboBox);
                    break;
                case CheckEditSettings _:
                    var checkBox = new CheckBox();
                    checkBox.SetBinding(ToggleButton.IsCheckedProperty, binding);
                    Content = Captioned(caption, checkBox);
                    break;
                case DateEditSettings _:
                    var datePicker = new DatePicker();
                    datePicker.SetBinding(DatePicker.SelectedDateProperty, binding);
                    Content = Captioned(caption, datePicker);
                    break;
                default:
                    var textBox = new TextBox { MinWidth = 120 };
                    textBox.SetBinding(TextBox.TextProperty, binding);
                    Content = Captioned(caption, textBox);
                    break;
            }
        }

        private static object Captioned(object caption, UIElement editor)
        {
            return caption == null ? (object)editor : new StackPanel { Orientation = Orientation.Horizontal, Children = { new TextBlock { Text = caption.ToString(), Margin = new Thickness(0, 0, 4, 0) }, editor } };
        }
    }

    /// <summary>
    /// Shows the bar item that BarItemName names.
    /// </summary>
    public class BarItemLink : ContentControl
    {
        public string BarItemName { get; set; }

        public BarItemLink()
        {
            // The item is looked up by FindName only once, when the link loads, and is placed into
            // the link itself. WPF lets a visual have only one parent, so one item cannot be shown
            // by two links here, unlike DevExpress, where many links can show one item.
            Loaded += (sender, e) =>
            {
                if (Content == null && FindName(BarItemName) is BarItem item)
                    Content = item;
            };
        }
    }

    public class BarButtonItemLink : BarItemLink
    {
    }

    public class BarEditItemLink : BarItemLink
    {
    }
}

namespace DevExpress.Xpf.Ribbon
{
    public class RibbonPropertyChangedEventArgs : EventArgs
    {
        public object OldValue { get; set; }
        public object NewValue { get; set; }
    }

    public delegate void RibbonPropertyChangedEventHandler(object sender, RibbonPropertyChangedEventArgs e);

    /// <summary>
    /// A tab control whose tabs are the pages of its categories.
    /// </summary>
    [ContentProperty("Categories")]
    public class RibbonControl : TabControl
    {
        public RibbonControl()
        {
            // Pages become tabs only as categories or pages are added. Nothing here takes a tab
            // away again, unlike the DevExpress ribbon.
            Categories.CollectionChanged += (sender, e) =>
            {
                foreach (RibbonDefaultPageCategory category in e.NewItems)
                {
                    foreach (var page in category.Pages)
                        Items.Add(page);
                    category.Pages.CollectionChanged += (s, args) =>
                    {
                        foreach (var page in args.NewItems)
                            Items.Add(page);
                    };
                }
            };
        }

        public ObservableCollection<RibbonDefaultPageCategory> Categories { get; } = new ObservableCollection<RibbonDefaultPageCategory>();

        public event RibbonPropertyChangedEventHandler SelectedPageChanged;

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            SelectedPageChanged?.Invoke(this, new RibbonPropertyChangedEventArgs
            {
                OldValue = e.RemovedItems.Count > 0 ? e.RemovedItems[0] : null,
                NewValue = SelectedItem
            });
        }
    }

    [ContentProperty("Pages")]
    public class RibbonDefaultPageCategory : DependencyObject
    {
        public ObservableCollection<RibbonPage> Pages { get; } = new ObservableCollection<RibbonPage>();
    }

    [ContentProperty("Groups")]
    public class RibbonPage : TabItem
    {
        private readonly StackPanel panel = new StackPanel { Orientation = Orientation.Horizontal };

        public RibbonPage()
        {
            Content = panel;
            Groups.CollectionChanged += (sender, e) =>
            {
                foreach (UIElement group in e.NewItems)
                    panel.Children.Add(group);
            };
        }

        public string Caption
        {
            get => Header as string;
            set => Header = value;
        }

        public ObservableCollection<RibbonPageGroup> Groups { get; } = new ObservableCollection<RibbonPageGroup>();
    }

    public class RibbonPageGroup : HeaderedItemsControl
    {
        public string Caption
        {
            get => Header as string;
            set => Header = value;
        }
    }
}
