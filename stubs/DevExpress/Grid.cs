// Part of the DevExpress stand-in (see Core.cs): the grid and the tree list. A GridControl shows
// its ItemsSource in a WPF DataGrid with the columns of Columns or ColumnsSource, and its
// CurrentItem follows the selection. A row whose item implements IDXDataErrorInfo has its cells and
// itself framed in red with the error text as tooltip. Grouping, summaries, best fit and
// master-detail rows are not drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using DevExpress.Data;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.XtraEditors.DXErrorProvider;

namespace DevExpress.Xpf.Grid
{
    public enum AutoGenerateColumnsMode
    {
        None,
        AddNew,
    }

    public enum BestFitMode
    {
        Default,
        VisibleRows,
    }

    public enum BestFitArea
    {
        None,
        All,
    }

    public enum GroupSummaryDisplayMode
    {
        Default,
        AlignByColumns,
    }

    public class GridColumn : DependencyObject
    {
        private bool visible = true;

        internal DataGridColumn Shown { get; set; }

        public string FieldName { get; set; }
        public object Header { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public BaseEditSettings EditSettings { get; set; }
        /// <summary>
        /// Width and GroupIndex are kept but never read when columns are drawn, so neither sizes
        /// nor groups a column, unlike DevExpress.
        /// </summary>
        public double Width { get; set; } = double.NaN;
        public int GroupIndex { get; set; } = -1;
        public BestFitMode BestFitMode { get; set; }
        public BestFitArea BestFitArea { get; set; }

        public bool Visible
        {
            get => visible;
            set
            {
                visible = value;
                if (Shown != null)
                    Shown.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        public string ActualColumnChooserHeaderCaption => (Header ?? FieldName)?.ToString();
    }

    public class TreeListColumn : GridColumn
    {
    }

    public class GridColumnCollection : ObservableCollection<GridColumn>
    {
        public GridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
    }

    public class GridSummaryItem
    {
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
        public SummaryItemType SummaryType { get; set; }
        public object Tag { get; set; }
    }

    public class GridSummaryItemCollection : Collection<GridSummaryItem>
    {
        public GridSummaryItem Add(SummaryItemType summaryType, string fieldName)
        {
            var item = new GridSummaryItem { SummaryType = summaryType, FieldName = fieldName };
            Add(item);
            return item;
        }
    }

    public class CustomSummaryEventArgs : EventArgs
    {
        public bool IsGroupSummary { get; set; }
        public CustomSummaryProcess SummaryProcess { get; set; }
        public int RowHandle { get; set; }
        public int GroupRowHandle { get; set; }
        public object Item { get; set; }
        public object TotalValue { get; set; }
    }

    public delegate void CustomSummaryEventHandler(object sender, CustomSummaryEventArgs e);

    public class TableView : DependencyObject
    {
        public BestFitMode BestFitMode { get; set; }
        public BestFitArea BestFitArea { get; set; }
        public GroupSummaryDisplayMode GroupSummaryDisplayMode { get; set; }
        public ObservableCollection<object> ColumnMenuCustomizations { get; } = new ObservableCollection<object>();

        /// <summary>
        /// Both best-fit methods have empty bodies and resize nothing, unlike DevExpress, which
        /// fits column widths to their contents.
        /// </summary>
        public void BestFitColumns()
        {
        }

        public void BestFitColumn(GridColumn column)
        {
        }
    }

    [ContentProperty("DataControl")]
    public class DataControlDetailDescriptor : DependencyObject
    {
        public BindingBase ItemsSourceBinding { get; set; }
        public GridControl DataControl { get; set; }
    }

    public class GridControl : ContentControl
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(GridControl));

        public static readonly DependencyProperty CurrentItemProperty = DependencyProperty.Register(
            "CurrentItem", typeof(object), typeof(GridControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty ColumnsSourceProperty = DependencyProperty.Register(
            "ColumnsSource", typeof(IEnumerable), typeof(GridControl), new PropertyMetadata(null, (d, e) => ((GridControl)d).ShowColumns()));

        private readonly DataGrid dataGrid = new DataGrid { AutoGenerateColumns = false, CanUserAddRows = false };

        public GridControl()
        {
            Content = dataGrid;
            dataGrid.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("ItemsSource") { Source = this });
            dataGrid.SetBinding(System.Windows.Controls.Primitives.Selector.SelectedItemProperty, new Binding("CurrentItem") { Source = this, Mode = BindingMode.TwoWay });
            Columns.CollectionChanged += (sender, e) => ShowColumns();
        }

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public object CurrentItem
        {
            get => GetValue(CurrentItemProperty);
            set => SetValue(CurrentItemProperty, value);
        }

        public IEnumerable ColumnsSource
        {
            get => (IEnumerable)GetValue(ColumnsSourceProperty);
            set => SetValue(ColumnsSourceProperty, value);
        }

        public AutoGenerateColumnsMode AutoGenerateColumns
        {
            get => dataGrid.AutoGenerateColumns ? AutoGenerateColumnsMode.AddNew : AutoGenerateColumnsMode.None;
            set => dataGrid.AutoGenerateColumns = value != AutoGenerateColumnsMode.None;
        }

        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public TableView View { get; set; }
        public DataControlDetailDescriptor DetailDescriptor { get; set; }
        public GridSummaryItemCollection TotalSummary { get; } = new GridSummaryItemCollection();
        public GridSummaryItemCollection GroupSummary { get; } = new GridSummaryItemCollection();

        /// <summary>
        /// Handlers are dropped on add, so no custom summary is ever computed or raised, unlike
        /// DevExpress.
        /// </summary>
        public event CustomSummaryEventHandler CustomSummary { add { } remove { } }

        /// <summary>
        /// The row handle is used as a plain index into ItemsSource, ignoring any sorting done in
        /// the DataGrid, whereas DevExpress row handles follow the grid's displayed rows. A handle
        /// past the end gives null.
        /// </summary>
        public object GetRow(int rowHandle) => ItemsSource?.Cast<object>().ElementAtOrDefault(rowHandle);

        /// <summary>
        /// Master-row expansion and the data-update bracket do nothing here, since no detail rows
        /// are drawn and no update is deferred.
        /// </summary>
        public void SetMasterRowExpanded(int rowHandle, bool expand)
        {
        }

        public void CollapseMasterRow(int rowHandle)
        {
        }

        public void BeginDataUpdate()
        {
        }

        public void EndDataUpdate()
        {
        }

        /// <summary>
        /// Every change to Columns, or a new ColumnsSource, clears and rebuilds all DataGrid
        /// columns. Changes inside ColumnsSource are not followed.
        /// </summary>
        private void ShowColumns()
        {
            dataGrid.Columns.Clear();
            foreach (var column in (ColumnsSource ?? Columns).OfType<GridColumn>())
            {
                var binding = new Binding(column.FieldName) { Mode = BindingMode.TwoWay };
                var cellStyle = ErrorStyle(typeof(DataGridCell), column.FieldName, column.FieldName);
                DataGridBoundColumn shown;
                if (column.EditSettings is ComboBoxEditSettings combo)
                {
                    // A combo column is not given the column's Visible value here, so it starts
                    // visible even when Visible is false.
                    var comboColumn = new DataGridComboBoxColumn { SelectedValuePath = combo.ValueMember, DisplayMemberPath = combo.DisplayMember, SelectedValueBinding = binding, Header = column.Header ?? column.FieldName, CellStyle = cellStyle };
                    BindingOperations.SetBinding(comboColumn, DataGridComboBoxColumn.ItemsSourceProperty, new Binding("ItemsSource") { Source = combo });
                    column.Shown = comboColumn;
                    dataGrid.Columns.Add(comboColumn);
                    continue;
                }

                shown = column.UnboundType == UnboundColumnType.Boolean ? new DataGridCheckBoxColumn() : new DataGridTextColumn();
                shown.Binding = binding;
                shown.Header = column.Header ?? column.FieldName;
                shown.Visibility = column.Visible ? Visibility.Visible : Visibility.Collapsed;
                shown.CellStyle = cellStyle;
                column.Shown = shown;
                dataGrid.Columns.Add(shown);
            }
            dataGrid.RowStyle = ErrorStyle(typeof(DataGridRow), null, (ColumnsSource ?? Columns).OfType<GridColumn>().Select(c => c.FieldName).ToArray());
        }

        /// <summary>
        /// The tooltip asks the item again whenever one of the watched fields or the current item
        /// changes; a text frames the cell or row in red.
        /// </summary>
        private Style ErrorStyle(Type type, string propertyName, params string[] watched)
        {
            var error = new MultiBinding { Converter = new ErrorTextConverter(propertyName) };
            error.Bindings.Add(new Binding());
            error.Bindings.Add(new Binding("CurrentItem") { Source = this });
            foreach (var path in watched.Where(w => !string.IsNullOrEmpty(w)))
                error.Bindings.Add(new Binding(path));
            var style = new Style(type);
            style.Setters.Add(new Setter(ToolTipProperty, error));
            style.Setters.Add(new Setter(BorderBrushProperty, Brushes.Red));
            style.Setters.Add(new Setter(BorderThicknessProperty, new Thickness(1)));
            var valid = new Trigger { Property = ToolTipProperty, Value = null };
            valid.Setters.Add(new Setter(BorderBrushProperty, Brushes.Transparent));
            style.Triggers.Add(valid);
            return style;
        }

        private sealed class ErrorTextConverter : IMultiValueConverter
        {
            private readonly string propertyName;

            public ErrorTextConverter(string propertyName)
            {
                this.propertyName = propertyName;
            }

            public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
            {
                if (!(values[0] is IDXDataErrorInfo item))
                    return null;
                var info = new ErrorInfo();
                if (propertyName == null)
                    item.GetError(info);
                else
                    item.GetPropertyError(propertyName, info);
                return string.IsNullOrEmpty(info.ErrorText) ? null : info.ErrorText;
            }

            public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) => throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Gives the child nodes of a tree list node.
    /// </summary>
    public interface IChildNodesSelector
    {
        IEnumerable SelectChildren(object item);
    }

    public class TreeListView : DependencyObject
    {
        public IChildNodesSelector ChildNodesSelector { get; set; }
    }

    /// <summary>
    /// Shows its ItemsSource as a WPF tree whose children come from the view's ChildNodesSelector,
    /// each node captioned by the first column's field; CurrentItem follows the selection.
    /// </summary>
    public class TreeListControl : ContentControl
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            "ItemsSource", typeof(IEnumerable), typeof(TreeListControl), new PropertyMetadata(null, (d, e) => ((TreeListControl)d).ShowNodes()));

        public static readonly DependencyProperty CurrentItemProperty = DependencyProperty.Register(
            "CurrentItem", typeof(object), typeof(TreeListControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        private readonly TreeView treeView = new TreeView();

        public TreeListControl()
        {
            Content = treeView;
            treeView.SelectedItemChanged += (sender, e) => CurrentItem = (e.NewValue as TreeViewItem)?.DataContext;
        }

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public object CurrentItem
        {
            get => GetValue(CurrentItemProperty);
            set => SetValue(CurrentItemProperty, value);
        }

        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public TreeListView View { get; set; }

        /// <summary>
        /// Nodes are rebuilt only when ItemsSource itself is replaced. Changes inside the
        /// collection, or a later change to Columns or the ChildNodesSelector, are not followed,
        /// unlike DevExpress.
        /// </summary>
        private void ShowNodes()
        {
            treeView.Items.Clear();
            foreach (var item in ItemsSource ?? new object[0])
                treeView.Items.Add(Node(item));
        }

        private TreeViewItem Node(object item)
        {
            var node = new TreeViewItem { DataContext = item, IsExpanded = true };
            // Only the first column's field captions a node, and the other columns are not shown,
            // unlike the DevExpress tree list.
            node.SetBinding(HeaderedItemsControl.HeaderProperty, new Binding(Columns.FirstOrDefault()?.FieldName ?? "."));
            foreach (var child in View?.ChildNodesSelector?.SelectChildren(item) ?? new object[0])
                node.Items.Add(Node(child));
            return node;
        }
    }

    public enum GridControlStringId
    {
        MenuColumnSortDescending,
        MenuColumnSortAscending,
        MenuColumnShowGroupPanel,
        MenuColumnGroup,
        MenuColumnHideGroupPanel,
        MenuColumnShowColumnChooser,
        MenuColumnHideColumnChooser,
        ColumnChooserCaption,
        ColumnChooserDragText,
        MenuColumnBestFitColumns,
        MenuColumnBestFit,
        PopupFilterBlanks,
        PopupFilterNonBlanks,
        PopupFilterAll,
        MenuColumnFilterEditor,
        MenuColumnClearSorting,
    }

    public class GridControlLocalizer
    {
        public static GridControlLocalizer Active { get; set; } = new GridControlLocalizer();

        /// <summary>
        /// The grid stand-in draws no menus, so the texts are not kept.
        /// </summary>
        protected virtual void PopulateStringTable()
        {
        }

        /// <summary>
        /// The text is discarded, and PopulateStringTable is never called here, so grid menus keep
        /// no localized strings, unlike DevExpress.
        /// </summary>
        protected void AddString(GridControlStringId id, string value)
        {
        }
    }
}
