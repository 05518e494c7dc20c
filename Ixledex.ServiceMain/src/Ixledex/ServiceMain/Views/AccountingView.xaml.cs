/*
 * Code-behind for an accounting view with two grids, receipts and daily tax sums, whose column
 * visibility is kept between sessions in two XML files. The first time the content grid turns
 * visible, work deferred to idle time sizes the columns, restores the saved visibility and then
 * builds column-chooser menus. Because of that order, the menu check marks match the restored
 * state. When the dispatcher shuts down, the current visibility is written back. Receipt group
 * totals come from a custom summary handler that fills shared per-group accumulators across its
 * Start, Calculate and Finalize phases.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.Xml;
using System.Xml.Serialization;
using DevExpress.Data;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using Ixledex.ServiceMain.Common;
using Ixledex.ServiceMain.Interfaces;
using Ixledex.ServiceMain.ViewModels;

namespace Ixledex.ServiceMain.Views
{
	/// <summary>
	/// Interaction logic for AccountingView.xaml
	/// </summary>
	public partial class AccountingView : UserControlBase, IAccountingView
	{

		/// <summary>
		/// Relative paths, so both layout files land in the process's current working directory.
		/// </summary>
		private const string ReceiptsGridFilename      = "ReceiptsGrid.xml";
		private const string DailyTaxSumGridFilename   = "DailyTaxSumGrid.xml";

		/// <summary>
		/// Guards the one-time restore and menu setup, since the visibility handler runs on every
		/// show and hide.
		/// </summary>
		private bool settingsLoaded;

		/// <summary>
		/// Stores only each column's FieldName and Visible flag as an XML list; width, order and
		/// grouping are not kept.
		/// </summary>
		public class SettingsPersistance
		{
			public class Setting
			{
				public string FieldName { get; set; }
				public bool Visible { get; set; }
			}

			/// <summary>
			/// Every error is swallowed, so a failed save just leaves no layout file, or a partial
			/// one.
			/// </summary>
			public static void SaveSettings(GridControl grid, string filename)
			{
				FileStream fs = null;

				try
				{
					var settings = new List<Setting>();
					foreach (var column in grid.Columns)
					{
						// Columns without a FieldName are skipped because restore matches columns
						// only by FieldName.
						if (string.IsNullOrWhiteSpace(column.FieldName))
							continue;

						settings.Add(new Setting() { FieldName = column.FieldName, Visible = column.Visible });
					}

					var serializer = new XmlSerializer(settings.GetType());

					// File.OpenWrite does not truncate, so deleting first keeps a shorter list
					// from leaving stale trailing bytes of an older, longer file.
					File.Delete(filename);
					fs = File.OpenWrite(filename);
					serializer.Serialize(fs, settings);
				}
				catch
				{
				}
				finally
				{
					if (fs != null) fs.Close();
				}
			}

			/// <summary>
			/// Applies saved visibility to every column whose FieldName matches. Saved names with
			/// no matching column are ignored, and unsaved columns keep their XAML visibility.
			/// </summary>
			public static void RestoreSettings(GridControl grid, string filename)
			{
				try
				{
					if (!File.Exists(filename))
						return;

					List<Setting> settings = new List<Setting>();
					using (var fs = File.OpenRead(filename))
					{
						try
						{
							var serializer = new XmlSerializer(settings.GetType());
							// DTD processing is prohibited and no resolver is set, so the file
							// cannot pull in external entities while being read.
							var readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
							using (var reader = XmlReader.Create(fs, readerSettings))
							{
								settings = (List<Setting>) serializer.Deserialize(reader);
							}

							foreach (var setting in settings)
							{
								var columnSetting = setting;
								foreach (var c in grid.Columns
									.Where(c => c.FieldName == columnSetting.FieldName)
									.ToArray())
								{
									c.Visible = setting.Visible;
								}
							}
						}
						catch
						{
							// An unreadable file is closed before deletion so the delete is not
							// blocked by the open handle. The next save then writes a fresh file.
							fs.Close();
							File.Delete(filename);
						}
					}
				}
				catch
				{
				}
			}
		}

		public AccountingView()
		{
			InitializeComponent();

			// Summary items must exist before the grids are first shown and sized.
			AddSummaryItems();

			// estimate (NOT auto) widths
			AccountingContentGrid.IsVisibleChanged += (sender, args) => Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new Action(() =>
			{
				// IsVisibleChanged also fires on hide, and BeginInvoke defers the work, so
				// visibility is checked again when it runs.
				if (AccountingContentGrid.Visibility != Visibility.Visible)
					return;

				this.Cursor = Cursors.Wait;

				// Sizes columns from the rows currently visible rather than from every row, which
				// keeps large data sets fast.
				this.ReceiptsTableView.BestFitMode = BestFitMode.VisibleRows;
				this.ReceiptsTableView.BestFitColumns();

				for (var columnIndex = ReceiptsGrid.Columns.Count-1; columnIndex < ReceiptsGrid.Columns.Count; columnIndex++)
				{
					var column = ReceiptsGrid.Columns[columnIndex];
					column.BestFitMode = BestFitMode.VisibleRows;
					column.BestFitArea = BestFitArea.All;
					this.ReceiptsTableView.BestFitColumn(column);
					column.BestFitArea = BestFitArea.All;
					column.BestFitMode = BestFitMode.VisibleRows;
				}

				// NOT auto width for footer, too..
				this.DailyTaxSumTableView.BestFitMode = BestFitMode.VisibleRows; 
				this.DailyTaxSumTableView.BestFitArea = BestFitArea.All; 
				this.DailyTaxSumTableView.BestFitColumns();
				
				// Restore runs after the first best fit and only once. Menus are built after
				// restore so their initial marks reflect the restored visibility.
				if (!settingsLoaded)
				{
					// load saved layout
					SettingsPersistance.RestoreSettings(DailyTaxSumGrid, DailyTaxSumGridFilename);
					SettingsPersistance.RestoreSettings(ReceiptsGrid, ReceiptsGridFilename);
					InitContextMenus();
					settingsLoaded = true;
				}

				this.Cursor = Cursors.Arrow;
			}));

			// Layouts are saved only on dispatcher shutdown, so closing the view alone does not
			// write them.
			this.Dispatcher.ShutdownStarted += SaveGridLayouts;
		}

		private void AddSummaryItems()
		{
			// Each daily tax column gets a grid total summed and shown as culture currency with
			// two decimals.
			this.DailyTaxSumGrid.TotalSummary.Add(SummaryItemType.Sum, "NapiForgalom").DisplayFormat = "{0:c2}";
			this.DailyTaxSumGrid.TotalSummary.Add(SummaryItemType.Sum, "A").DisplayFormat = "{0:c2}";
			this.DailyTaxSumGrid.TotalSummary.Add(SummaryItemType.Sum, "B").DisplayFormat = "{0:c2}";
			this.DailyTaxSumGrid.TotalSummary.Add(SummaryItemType.Sum, "C").DisplayFormat = "{0:c2}";
			this.DailyTaxSumGrid.TotalSummary.Add(SummaryItemType.Sum, "D").DisplayFormat = "{0:c2}";
			this.DailyTaxSumGrid.TotalSummary.Add(SummaryItemType.Sum, "E").DisplayFormat = "{0:c2}";
			this.DailyTaxSumGrid.TotalSummary.Add(SummaryItemType.Sum, "SztA").DisplayFormat = "{0:c2}";
			this.DailyTaxSumGrid.TotalSummary.Add(SummaryItemType.Sum, "SztB").DisplayFormat = "{0:c2}";
			this.DailyTaxSumGrid.TotalSummary.Add(SummaryItemType.Sum, "SztC").DisplayFormat = "{0:c2}";
			this.DailyTaxSumGrid.TotalSummary.Add(SummaryItemType.Sum, "SztD").DisplayFormat = "{0:c2}";
			this.DailyTaxSumGrid.TotalSummary.Add(SummaryItemType.Sum, "SztE").DisplayFormat = "{0:c2}";
			this.DailyTaxSumGrid.TotalSummary.Add(SummaryItemType.Sum, "VA").DisplayFormat = "{0:c2}";
			this.DailyTaxSumGrid.TotalSummary.Add(SummaryItemType.Sum, "VB").DisplayFormat = "{0:c2}";
			this.DailyTaxSumGrid.TotalSummary.Add(SummaryItemType.Sum, "VC").DisplayFormat = "{0:c2}";
			this.DailyTaxSumGrid.TotalSummary.Add(SummaryItemType.Sum, "VD").DisplayFormat = "{0:c2}";
			this.DailyTaxSumGrid.TotalSummary.Add(SummaryItemType.Sum, "VE").DisplayFormat = "{0:c2}";

			// The same columns also get per-group sums aligned under their columns.
			this.DailyTaxSumGrid.GroupSummary.Add(new GridSummaryItem { FieldName = "NapiForgalom", DisplayFormat = "{0:c2}", SummaryType = SummaryItemType.Sum });
			this.DailyTaxSumGrid.GroupSummary.Add(new GridSummaryItem { FieldName = "A", DisplayFormat = "{0:c2}", SummaryType = SummaryItemType.Sum });
			this.DailyTaxSumGrid.GroupSummary.Add(new GridSummaryItem { FieldName = "B", DisplayFormat = "{0:c2}", SummaryType = SummaryItemType.Sum });
			this.DailyTaxSumGrid.GroupSummary.Add(new GridSummaryItem { FieldName = "C", DisplayFormat = "{0:c2}", SummaryType = SummaryItemType.Sum });
			this.DailyTaxSumGrid.GroupSummary.Add(new GridSummaryItem { FieldName = "D", DisplayFormat = "{0:c2}", SummaryType = SummaryItemType.Sum });
			this.DailyTaxSumGrid.GroupSummary.Add(new GridSummaryItem { FieldName = "E", DisplayFormat = "{0:c2}", SummaryType = SummaryItemType.Sum });
			this.DailyTaxSumGrid.GroupSummary.Add(new GridSummaryItem { FieldName = "SztA", DisplayFormat = "{0:c2}", SummaryType = SummaryItemType.Sum });
			this.DailyTaxSumGrid.GroupSummary.Add(new GridSummaryItem { FieldName = "SztB", DisplayFormat = "{0:c2}", SummaryType = SummaryItemType.Sum });
			this.DailyTaxSumGrid.GroupSummary.Add(new GridSummaryItem { FieldName = "SztC", DisplayFormat = "{0:c2}", SummaryType = SummaryItemType.Sum });
			this.DailyTaxSumGrid.GroupSummary.Add(new GridSummaryItem { FieldName = "SztD", DisplayFormat = "{0:c2}", SummaryType = SummaryItemType.Sum });
			this.DailyTaxSumGrid.GroupSummary.Add(new GridSummaryItem { FieldName = "SztE", DisplayFormat = "{0:c2}", SummaryType = SummaryItemType.Sum });
			this.DailyTaxSumGrid.GroupSummary.Add(new GridSummaryItem { FieldName = "VA", DisplayFormat = "{0:c2}", SummaryType = SummaryItemType.Sum });
			this.DailyTaxSumGrid.GroupSummary.Add(new GridSummaryItem { FieldName = "VB", DisplayFormat = "{0:c2}", SummaryType = SummaryItemType.Sum });
			this.DailyTaxSumGrid.GroupSummary.Add(new GridSummaryItem { FieldName = "VC", DisplayFormat = "{0:c2}", SummaryType = SummaryItemType.Sum });
			this.DailyTaxSumGrid.GroupSummary.Add(new GridSummaryItem { FieldName = "VD", DisplayFormat = "{0:c2}", SummaryType = SummaryItemType.Sum });
			this.DailyTaxSumGrid.GroupSummary.Add(new GridSummaryItem { FieldName = "VE", DisplayFormat = "{0:c2}", SummaryType = SummaryItemType.Sum });

			this.DailyTaxSumTableView.GroupSummaryDisplayMode = GroupSummaryDisplayMode.AlignByColumns;

			// Receipt payment columns use custom summaries. The Tag repeats the field name so
			// Finalize can pick which accumulated value to return.
			this.ReceiptsGrid.GroupSummary.Add(SummaryItemType.Custom, "Osszeg").Tag = "Osszeg";
			this.ReceiptsGrid.GroupSummary.Add(SummaryItemType.Custom, "Keszpenz").Tag = "Keszpenz";
			this.ReceiptsGrid.GroupSummary.Add(SummaryItemType.Custom, "Bankkartya").Tag = "Bankkartya";
			this.ReceiptsGrid.GroupSummary.Add(SummaryItemType.Custom, "Utalvany").Tag = "Utalvany";
			this.ReceiptsGrid.GroupSummary.Add(SummaryItemType.Custom, "Valuta").Tag = "Valuta";

			foreach (var summaryItem in ReceiptsGrid.GroupSummary)
			{
				summaryItem.DisplayFormat = "N";
			}

			this.ReceiptsTableView.GroupSummaryDisplayMode = GroupSummaryDisplayMode.AlignByColumns;

			this.ReceiptsGrid.CustomSummary += (sender, e) =>
			{
				// Only group summaries go through this handler; any total-summary call is ignored.
				if (!e.IsGroupSummary) return;

			    switch (e.SummaryProcess)
				{
				    case CustomSummaryProcess.Start:
				        // Start discards the previous results, so each Calculate pass builds the
				        // accumulators from scratch.
				        ReceiptTotalSummary = new ReceiptSummary();
				        receiptGroupSummaries = new Dictionary<int, ReceiptSummary>();
						break;
				    case CustomSummaryProcess.Calculate:
				        var record =
				            ReceiptsGrid.GetRow(e.RowHandle) as AccountingViewModel.ReceiptRecord;
				        // Interrupted (Megszakitva) receipts are left out of the sums, and missing
				        // payment amounts count as zero. For example, a group with receipts of 100
				        // and 250 plus an interrupted one of 80 gives Osszeg 350.
				        if (record != null && !record.Megszakitva)
				        {
				            ReceiptTotalSummary.Osszeg += record.Osszeg;
				            ReceiptTotalSummary.Keszpenz += record.Keszpenz ?? 0;
				            ReceiptTotalSummary.Bankkartya += record.Bankkartya ?? 0;
				            ReceiptTotalSummary.Utalvany += record.Utalvany ?? 0;
				            ReceiptTotalSummary.Valuta += record.Valuta ?? 0;

				            // Sums are keyed by the group row handle, so each group accumulates
				            // separately.
				            var key = e.GroupRowHandle;
				            if (!receiptGroupSummaries.ContainsKey(key))
				            {
				                receiptGroupSummaries.Add(key, new ReceiptSummary());
				            }

				            var summary = receiptGroupSummaries[key];
				            summary.Osszeg += record.Osszeg;
				            summary.Keszpenz += record.Keszpenz ?? 0;
				            summary.Bankkartya += record.Bankkartya ?? 0;
				            summary.Utalvany += record.Utalvany ?? 0;
				            summary.Valuta += record.Valuta ?? 0;
				        }
				        break;
				    case CustomSummaryProcess.Finalize:
				        var item = e.Item as GridSummaryItem;

				        if (item == null || item.Tag == null)
				        {
				            return;
				        }

				        // A group whose rows were all interrupted has no entry, and its TotalValue
				        // is left unset.
				        if (receiptGroupSummaries.ContainsKey(e.GroupRowHandle))
				        {
				            var summary = receiptGroupSummaries[e.GroupRowHandle];

				            switch (item.Tag.ToString())
				            {
				                case "Osszeg":
				                    e.TotalValue = summary.Osszeg;
				                    break;
				                case "Keszpenz":
				                    e.TotalValue = summary.Keszpenz;
				                    break;
				                case "Bankkartya":
				                    e.TotalValue = summary.Bankkartya;
				                    break;
				                case "Utalvany":
				                    e.TotalValue = summary.Utalvany;
				                    break;
				                case "Valuta":
				                    e.TotalValue = summary.Valuta;
				                    break;
				            }
				        }

				        break;
				}
			};
		}

	    /// <summary>
	    /// Mutable accumulator holding one running sum per payment column.
	    /// </summary>
	    public class ReceiptSummary
	    {
	        public decimal Osszeg { get; set; }
	        public decimal Keszpenz { get; set; }
	        public decimal Bankkartya { get; set; }
	        public decimal Utalvany { get; set; }
	        public decimal Valuta { get; set; }
	    }

	    /// <summary>
	    /// Runs from Dispatcher.ShutdownStarted and writes both layout files.
	    /// </summary>
	    private void SaveGridLayouts(object sender, EventArgs eventArgs)
		{
			SettingsPersistance.SaveSettings(DailyTaxSumGrid, DailyTaxSumGridFilename);
			SettingsPersistance.SaveSettings(ReceiptsGrid, ReceiptsGridFilename);
		}

		/// <summary>
		/// Deferred to idle time so the menus are built after the current layout pass and restore
		/// have finished.
		/// </summary>
		private void InitContextMenus()
		{
			Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new Action(() =>
			{
				AddColumnSelectorMenuItems(DailyTaxSumGrid, this.DailyTaxSumTableView);
				AddColumnSelectorMenuItems(ReceiptsGrid, this.ReceiptsTableView);
			}));
		}

		private void AddColumnSelectorMenuItems(GridControl grid, TableView tv)
		{
			// A menu caption is the marker plus the column caption. Visible columns get "■", and
			// hidden ones get three spaces, so toggling only swaps the marker.
			var checkedSign   = '■'.ToString(CultureInfo.InvariantCulture);
			var uncheckedSign = "   ";

			// The separator splits these entries from the grid's built-in column menu items.
			tv.ColumnMenuCustomizations.Add(new BarItemSeparator());

			foreach (var column in grid.Columns)
			{
				var menuRemove = new BarButtonItem
				{
					Content = string.Format("{0} {1}", column.Visible ? checkedSign : uncheckedSign, column.ActualColumnChooserHeaderCaption)
				};

				// Each handler captures its own column and menu item, so clicking toggles exactly
				// that column and updates its marker to the new state.
				menuRemove.ItemClick += (sender, e) =>
				{
					column.Visible = !column.Visible;

					if (column.Visible)
					{
						menuRemove.Content = menuRemove.Content.ToString().Replace(uncheckedSign, checkedSign);
						return;
					}

					menuRemove.Content = menuRemove.Content.ToString().Replace(checkedSign, uncheckedSign);
				};

				tv.ColumnMenuCustomizations.Add(menuRemove);
			}
		}

		/// <summary>
		/// Expands every master row that has child Items, using the ItemsSource index as the row
		/// handle. Any exception stops the loop early, and the finally block still hides the busy
		/// indicator and restores the cursor.
		/// </summary>
		private void ExpandReceiptRowsButton_OnClick(object sender, RoutedEventArgs e)
		{
		    try
		    {
		        this.Cursor = Cursors.Wait;
		        var cnt = ((IList)ReceiptsGrid.ItemsSource).Count;
		        for (var handle = 0; handle < cnt; handle++)
		        {
            // Progress text is refreshed every 100 rows, showing "200 / 5000" at handle 200 of
            // 5000.
            if (handle % 100 == 0)
            {
              // show progress, because on large data sets this may take a while
              this.AccountingBusyIndicator.DeferedVisibility = true;
              this.AccountingBusyIndicator.Content = string.Concat(handle, " / ", cnt);
            }
            
		            var handlePrime = handle;
		            var row = ReceiptsGrid.GetRow(handle) as AccountingViewModel.ReceiptRecord;

		            if (row != null && row.Items != null && row.Items.Count > 0)
		            {
		                ReceiptsGrid.SetMasterRowExpanded(handlePrime, true);
		            }
		        }

		    }
		    catch
		    {

		    }
		    finally
		    {
		      AccountingBusyIndicator.DeferedVisibility = false;
		      this.Cursor = Cursors.Arrow;
		    }
		}

		private void CollapseReceiptRowsButton_OnClick(object o, RoutedEventArgs e)
		{
			try
			{
				this.Cursor = Cursors.Wait;

				// BeginDataUpdate batches the collapses so the grid redraws once at EndDataUpdate,
				// which runs in finally even if a collapse throws.
				this.ReceiptsGrid.BeginDataUpdate();
				var cnt = ((IList)ReceiptsGrid.ItemsSource).Count;
				for (var handle = 0; handle < cnt; handle++)
				{
					var handlePrime = handle;
					ReceiptsGrid.CollapseMasterRow(handlePrime);
				}
			}
			finally
			{
				this.ReceiptsGrid.EndDataUpdate();
				this.Cursor = Cursors.Arrow;
			}
		}

		private void TextBoxBase_OnTextChanged(object sender, TextChangedEventArgs e)
		{
			// Row 3 holds the log box and is hidden at zero height while the log is empty, or
			// given 140 pixels once it has text.
			AccountingContentGrid.RowDefinitions[3].Height = AccountingLogTextBox.Text.Length == 0 ? new GridLength(0) : new GridLength(140);
		}

		private void GroupbyApnCheckbox_OnChecked(object sender, RoutedEventArgs e)
		{
			// Checking or unchecking either box recomputes both groupings together.
			UpdateGrouping();
		}

		private void GroupbyDayCheckbox_OnChecked(object sender, RoutedEventArgs e)
		{
			UpdateGrouping();
		}

		private void UpdateGrouping()
		{
			// Checked events can fire while the XAML is still loading, before ReceiptsGrid is
			// assigned.
			if (this.ReceiptsGrid == null)
			{
				return;
			}

			this.Cursor = Cursors.Wait;

			this.ReceiptsGrid.BeginDataUpdate();
			// Apn is the outer grouping level (0) and the day column the inner one (1); -1 removes
			// a column from grouping.
			ReceiptsGrid.Columns["Apn"].GroupIndex = (GroupbyApnCheckbox.IsChecked == true) ? 0 : -1;
			ReceiptsGrid.Columns["NapNyitasZaras"].GroupIndex = (GroupbyDayCheckbox.IsChecked == true) ? 1 : -1;

			ReceiptsGrid.UpdateLayout();
			this.ReceiptsGrid.EndDataUpdate();

			this.Cursor = Cursors.Arrow;
		}

	    /// <summary>
	    /// Shared across the custom summary phases and replaced at each Start, along with the
	    /// per-group dictionary below.
	    /// </summary>
	    private ReceiptSummary ReceiptTotalSummary;
	    private Dictionary<int, ReceiptSummary> receiptGroupSummaries;
	}
}
