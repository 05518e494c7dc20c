/*
 * Replaces DevExpress grid captions for column menus, the column chooser and the filter popup with
 * Hungarian text. Every id not set here keeps the library's default string, because the base table
 * is filled first and only these entries are overwritten.
 */
using DevExpress.Xpf.Grid;

namespace Ixledex.ServiceMain.Localization
{
    public class CustomDxGridLocalizer : GridControlLocalizer
    {
        protected override void PopulateStringTable()
        {
            // Must come first: the AddString calls below then overwrite only their own ids in the
            // default table.
            base.PopulateStringTable();

            AddString(GridControlStringId.MenuColumnSortDescending, "Rendezés csökkenő sorrendbe");

            AddString(GridControlStringId.MenuColumnSortAscending, "Rendezés növekvő sorrendbe");

            AddString(GridControlStringId.MenuColumnShowGroupPanel, "Csoportosítás panel megjelenítése");

            AddString(GridControlStringId.MenuColumnGroup, "Csoportosítás ezen oszlop szerint");

            AddString(GridControlStringId.MenuColumnHideGroupPanel, "Csoportosítás panel elrejtése");

            // The show and hide captions for the column chooser are set as a pair, so the menu
            // wording matches in both states.
            AddString(GridControlStringId.MenuColumnShowColumnChooser, "Megjelenített oszlopok kiválasztása...");

            AddString(GridControlStringId.MenuColumnHideColumnChooser, "Megjelenített oszlopok kíválasztása panel elrejtése");

            AddString(GridControlStringId.ColumnChooserCaption, "Oszlopok kiválasztása");

            AddString(GridControlStringId.ColumnChooserDragText, "Húzza ide az oszlopokat a testreszabáshoz");

            AddString(GridControlStringId.MenuColumnBestFitColumns, "Összes oszlop szélességének optiumálisra méretezése");

            AddString(GridControlStringId.MenuColumnBestFit, "Ezen oszlop szélességének optimálisra állítása");

            // The next three entries are the filter popup's fixed choices for blank rows,
            // non-blank rows and all rows.
            AddString(GridControlStringId.PopupFilterBlanks, "Csak ahol üres");

            AddString(GridControlStringId.PopupFilterNonBlanks, "Csak ahol nem üres");

            AddString(GridControlStringId.PopupFilterAll, "Minden");

            AddString(GridControlStringId.MenuColumnFilterEditor, "Szűrők szerkesztése...");

            AddString(GridControlStringId.MenuColumnClearSorting, "Beállított rendezési feltételek törlése");
        }
    }
}
