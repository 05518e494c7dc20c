/*
 * Copies collections of objects to and from .xlsx workbooks through the Open XML SDK, one column
 * per property and one row per object. On export, ToXls creates the file, and CreateSheetData
 * picks the public properties via TypeDescriptor (dropping XmlIgnore ones and IgnorablePropNames),
 * writes display names into row 1 and object values from row 2, then ApplyStyles may bold the
 * header and freeze row 1. On import, FromOpenXls finds the sheet named after the type, matches
 * header cells to properties, creates a T per data row and converts cell text with ToValue. The
 * static flags and IgnorablePropNames are shared by every call, so changing them affects all later
 * exports and imports. The overloads without a file name only show a file dialog and forward to
 * the versions that take one.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Ixledex.CashRegister.Interfaces.Types;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Markup;
using System.Xml.Serialization;
using DataFormats = System.Windows.DataFormats;
using DataObject = System.Windows.DataObject;
using DragDropEffects = System.Windows.DragDropEffects;
using MessageBox = System.Windows.MessageBox;
using Path = System.IO.Path;
using CellIndex = System.Int32;

namespace Ixledex.ServiceMain.Common.Common
{
    // Работа с'Excel
    public static class XlsHandler
    {
        #region Properties

        /// <summary>
        /// Свойства класса, которые должны быть проигнорированы при экспорте в Excel.
        /// </summary>
        public static HashSet<string> IgnorablePropNames = new HashSet<string>
                                                            {
                                                                "CanFreeze",
                                                                "IsFrozen",
                                                                "DependencyObjectType",
                                                                "IsSealed",
                                                                "Dispatcher"
                                                            };

        /// <summary>
        /// Разрешить или запретить записывать в Excel все числа как есть.
        /// </summary>
        public static bool IsDecimalCellsEnabled = false;

        /// <summary>
        /// Разрешить или запретить добавлять фильтр к заголовку столбца Excel.
        /// </summary>
        public static bool IsFilterHeaderEnabled = false;

        /// <summary>
        /// Разрешить или запретить делать жирные заголовки в Excel.
        /// </summary>
        public static bool IsBoldHeaderEnabled = false;

        /// <summary>
        /// Разрешить или запретить зерезать первую строчку с заголовками в Excel.
        /// </summary>
        public static bool IsFrozenTopRowEnabled = false;

        #endregion

        /// <summary>
        /// Keeps only the letters of a cell reference, e.g. "AB12" gives "AB"; FromOpenXls uses
        /// these column letters as keys to pair data cells with header columns.
        /// </summary>
        public static string GetCellIndex(string cellReference)
        {
            return new string(cellReference.Where(Char.IsLetter).ToArray());
        }

        /// <summary>
        /// Reads a cell's text from the shared string table, a direct value or an inline string,
        /// and returns null when the cell has neither a value nor an inline string.
        /// </summary>
        public static string GetCellValue(Cell cell, SharedStringTable sharedStrings)
        {
            if (cell.CellValue != null)
            {
                if (cell.DataType != null && cell.DataType.HasValue
                    && cell.DataType == CellValues.SharedString)
                {
                    // A shared-string cell stores a zero-based index into the table, so a value
                    // "3" returns the fourth entry's text; sharedStrings must be non-null for such
                    // a cell.
                    return sharedStrings.ChildElements[Int32.Parse(cell.CellValue.InnerText)].InnerText;
                }
                else
                {
                    // Other typed cells (numbers, booleans, formula results) return their stored
                    // text as is, with no number format applied.
                    return cell.CellValue == null ? null : cell.CellValue.InnerText;
                }
            }
            else if (cell.InlineString != null)
            {
                // InnerText joins the text of all runs in the inline string.
                return cell.InlineString.InnerText;
            }

            return null;
        }

        /// <summary>
        /// Загружает из Excel файла объекты в коллекцию.
        /// </summary>
        /// <typeparam Name="T">Тип объектов</typeparam>
        /// <param name="fileName">Excel файл</param>
        /// <returns>Коллекция объектов или null, если данные не получены.</returns>
        public static IList<T> FromOpenXls<T>(string fileName) where T : new()
        {
            // Checking first turns a missing path into a FileNotFoundException carrying that path.
            FileInfo fileInfo = new FileInfo(fileName);
            if (!fileInfo.Exists)
            {
                throw new FileNotFoundException(fileName);
            }

            IList<T> objs;
            // Opened read-only; every object is built inside the using block, before the package
            // is closed.
            using (SpreadsheetDocument doc = SpreadsheetDocument.Open(fileName, false))
            {
                var sheets = doc.WorkbookPart.Workbook.Descendants<Sheet>();
                SharedStringTable sharedStrings = null;
                if (null != doc.WorkbookPart.SharedStringTablePart)
                {
                    sharedStrings = doc.WorkbookPart.SharedStringTablePart.SharedStringTable;
                }

                // The sheet is found by the type's short name, the same name ToXls<T> gives its
                // only sheet, so its output reads back here; no match returns null, not an empty
                // list.
                var sheet = sheets.FirstOrDefault(s => s.Name == typeof(T).Name);
                if (null == sheet)
                {
                    return null;
                }

                StringValue relationShipId = sheet.Id;
                // The sheet's Id is a relationship id, resolved here to the part holding the
                // worksheet.
                WorksheetPart worksheetPart = (WorksheetPart)doc.WorkbookPart.GetPartById(relationShipId);


                // Same property filter as CreateSheetData, so exported columns map back to the
                // same properties.
                List<PropertyDescriptor> objProperties = 
                    TypeDescriptor.GetProperties(typeof (T)).Cast<PropertyDescriptor>()
                        .Where(pd => pd.Attributes.OfType<XmlIgnoreAttribute>().Any() == false)
                        .Where(pd => !IgnorablePropNames.Contains(pd.Name))
                        .ToList();

                // Column letters mapped to the property that column fills.
                Dictionary<string, PropertyDescriptor> propertyCells = new Dictionary<string, PropertyDescriptor>();

                objs = new List<T>();

                // The header must carry RowIndex 1; when no such row exists the method returns
                // null.
                var headerRows = worksheetPart.Worksheet.Descendants<Row>()
                                    .Where(row => row.RowIndex == 1);
                var header = headerRows.FirstOrDefault();
                if (null == header)
                {
                    return null;
                }

                // Header cells with neither a value nor an inline string are skipped, so empty
                // header columns map to nothing.
                var headerCols = header.Descendants<Cell>()
                                    .Where(cell => cell.CellValue != null ||cell.InlineString!=null)
                                    .Select(cell => new {Cell = cell, Value = GetCellValue(cell, sharedStrings)})
                                    .ToList();

                foreach (var headerCol in headerCols)
                {
                    // A header matches a property's Name or DisplayName; the export writes
                    // DisplayName, so either form works, and the first property in order wins.
                    PropertyDescriptor headerProperty = 
                        objProperties.FirstOrDefault(
                            pd => pd.Name == headerCol.Value || pd.DisplayName == headerCol.Value);
                    if (headerProperty != null)
                    {
                        propertyCells.Add(GetCellIndex(headerCol.Cell.CellReference), headerProperty);
                    }
                }

                // Every row with RowIndex above 1 is data, taken in document order.
                var dataRows = worksheetPart.Worksheet.Descendants<Row>()
                    .Where(row => row.RowIndex > 1);

                foreach (var row in dataRows)
                {
                    // Empty cells are dropped, so their columns are missing from cellData and the
                    // property keeps its default.
                    var cells = row.Descendants<Cell>()
                                    .Where(cell => cell.CellValue != null || cell.InlineString != null)
                                    .Select(cell => new { Cell = cell, Value = GetCellValue(cell, sharedStrings) });
                    // ToDictionary throws ArgumentException if two cells in one row share column
                    // letters.
                    var cellData = cells
                                    .ToDictionary(c => GetCellIndex(c.Cell.CellReference));


                    // An object is added for each data row even when none of its cells match a
                    // mapped column.
                    var obj = new T();
                    objs.Add(obj);

                    foreach (string key in propertyCells.Keys)
                    {
                        var property = propertyCells[key];
                        if (cellData.ContainsKey(key))
                        {
                            var cellWithValue = cellData[key];
                            // An empty text leaves the property at the value new T() gave it.
                            if (!String.IsNullOrEmpty(cellWithValue.Value))
                            {
                                // Enum.Parse accepts a member name or a numeric string and is
                                // case-sensitive. An unknown name throws ArgumentException.
                                // A number cell (no type or Number) holds invariant text; text
                                // cells hold what the current culture wrote.
                                var value = property.PropertyType.IsEnum
                                    ? Enum.Parse(property.PropertyType, cellWithValue.Value)
                                    : ToValue(cellWithValue.Value, property.PropertyType,
                                        cellWithValue.Cell.DataType == null || cellWithValue.Cell.DataType == CellValues.Number ? System.Globalization.CultureInfo.InvariantCulture : null);

                                // A conversion or parse error propagates and ends the whole load;
                                // the using block still closes the file.
                                property.SetValue(obj, value);
                            }
                        }
                    }
                }
            }

            return objs;
        }

        /// <summary>
        /// Converts cell text to the property type: int? and the listed wrapper types are handled
        /// first, all others go through Convert.ChangeType.
        /// </summary>
        public static object ToValue(string value, Type propertyType, IFormatProvider provider = null)
        {
            if (propertyType == typeof(int?))
            {
                // An unparseable value gives null instead of an exception, and the provider is not
                // used here.
                return ToNullableInt32(value);
            }

            if (propertyType == typeof (XmlDecimal))
            {
                // Dots become commas before the text is stored, e.g. "12.5" becomes "12,5"; the
                // provider is not consulted.
                return new XmlDecimal {Value = value.Replace('.', ',')};
            }

            if (propertyType == typeof(XmlDateTime))
            {
                // The date wrappers receive the cell text unchanged.
                return new XmlDateTime { Value = value };
            }
            if (propertyType == typeof(XmlDate))
            {
                return new XmlDate{ Value = value };
            }
            if (propertyType == typeof(XmlNullableDateTime))
            {
                return new XmlNullableDateTime { Value = value };
            }
            if (propertyType == typeof(XmlNullableDecimal))
            {
                // Same dot-to-comma replacement as for XmlDecimal, e.g. "0.75" is stored as
                // "0,75".
                return new XmlNullableDecimal { Value = value.Replace('.',',') };
            }

            // Other types go through Convert.ChangeType with the given culture, or the current one
            // when none is given; a nullable type is converted to its underlying type.
            return Convert.ChangeType(value, Nullable.GetUnderlyingType(propertyType) ?? propertyType, provider ?? System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Parses with the current culture and integer styles; failure or overflow gives null, e.g.
        /// "12.5" or "3000000000" both return null.
        /// </summary>
        public static int? ToNullableInt32(string s)
        {
            int i;
            if (Int32.TryParse(s, out i))
            {
                return i;
            }

            return null;
        }

        /// <summary>
        /// Загрузка объектов из Excel файла.
        /// </summary>
        /// <typeparam Name="T">Тип объектов</typeparam>
        /// <param name="fileName">Excel файл</param>
        /// <returns>Коллекция объектов или null, если данные не получены.</returns>
        public static IList<T> FromXls<T>(string fileName) where T : new()
        {
            // Forwards to the Open XML reader; the file must exist or FileNotFoundException is
            // thrown.
            return FromOpenXls<T>(fileName);
        }

        /// <summary>
        /// Загрузка объектов из Excel файла через диалог выбора.
        /// </summary>
        /// <typeparam Name="T">Тип объектов</typeparam>
        /// <returns>Коллекция объектов или null, если данные не получены.</returns>
        public static IList<T> FromXls<T>() where T : new()
        {
            // The dialog only lists .xlsx files.
            var openFileDialog =
                new System.Windows.Forms.OpenFileDialog()
                {
                    Filter = "xlsx files (*.xlsx)|*.xlsx"
                };

            // Cancelling or closing the dialog returns null without reading anything.
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return null;
            }

            return FromXls<T>(openFileDialog.FileName);
        }

        /// <summary>
        /// Save collection of given type objects to File. File name come from chose file function.
        /// </summary>
        /// <typeparam Name="T">Тип объектов</typeparam>
        /// <param Name="list">Коллекция объектов</param>
        public static void ToXls<T>(IList<T> list)
        {
            // Cancelling the dialog writes no file.
            var saveFileDialog =
                new System.Windows.Forms.SaveFileDialog()
                {
                    Filter = "xlsx files (*.xlsx)|*.xlsx"
                };

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                ToXls<T>(saveFileDialog.FileName, list);
            }
        }

        /// <summary>
        /// Сохранить коллекцию объектов на диске под заданным именем.
        /// </summary>
        /// <typeparam Name="T">Тип объектов</typeparam>
        /// <param Name="fileName">Excel файл для сохранения данных</param>
        /// <param Name="list">Коллекция объектов</param>
        public static void ToXls<T>(string fileName, IList<T> list)
        {
            // The file to create
            FileInfo fileInfo = new FileInfo(fileName);
            // An existing file is deleted before the new package is created, so its content is
            // gone even if the export later throws.
            if (fileInfo.Exists)
            {
                fileInfo.Delete();
            }

            // Create the spreadsheet.
            using (SpreadsheetDocument spreadSheet = SpreadsheetDocument.Create(fileName, SpreadsheetDocumentType.Workbook))
            {
                // The workbook part and its root element must exist before worksheet parts and
                // sheets can be attached.
                WorkbookPart workbookPart = spreadSheet.AddWorkbookPart();
                workbookPart.Workbook = new Workbook();

                // The whole sheet data, header and rows, is built before it is placed in the
                // worksheet.
                WorksheetPart worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
                worksheetPart.Worksheet = new Worksheet(CreateSheetData(list));

                // Add Sheets to the Workbook.
                Sheets sheets = spreadSheet.WorkbookPart.Workbook.AppendChild(new Sheets());

                // Append a new worksheet and associate it with the workbook.
                Sheet sheet =
                    new Sheet()
                    {
                        Id =
                            spreadSheet.WorkbookPart.GetIdOfPart(worksheetPart),
                            SheetId = 1,
                            Name = typeof(T).Name
                    };
                // SheetId 1 and the type's short name make the single sheet that FromOpenXls<T>
                // later looks for.
                sheets.Append(sheet);

                // Styling runs after every sheet is attached, because ApplyStyles walks all
                // worksheet parts of the document.
                ApplyStyles(spreadSheet);

                // Save the workbook together with the worksheet
                workbookPart.Workbook.Save();
            }
        }
        

        #region private methods


        /// <summary>
        /// A null list yields an empty SheetData with no header row.
        /// </summary>
        private static SheetData CreateSheetData<T>(IEnumerable<T> list)
        {
            SheetData sheetData = new SheetData();
            if (list == null)
            {
                return sheetData;
            }

            List<PropertyDescriptor> properties = TypeDescriptor
                .GetProperties(typeof (T))
                .Cast<PropertyDescriptor>()
                .Where(pd => pd.Attributes.OfType<XmlIgnoreAttribute>().Any() == false)
                .Where(pd => !IgnorablePropNames.Contains(pd.Name))
                .ToList();

            // Columns A to Z, then AA to ZZ, as the spreadsheet names them.
            List<char> allHeaders = new List<char>("ABCDEFGHIJKLMNOPQRSTUVWXYZ".ToArray());
            // Index i gives one letter below 26, else a letter for i/26-1 followed by one for
            // i%26, e.g. i = 27 gives "AB"; at i = 702, i/26-1 is 26 and indexing throws
            // ArgumentOutOfRangeException.
            List<string> columnNames = Enumerable.Range(0, properties.Count).Select(i => (i < 26 ? "" : allHeaders[i / 26 - 1].ToString()) + allHeaders[i % 26]).ToList();

            Row header = new Row();

            // rowNo is the starting index into columnNames, so 0 means column "A"; rowIndex is the
            // 1-based sheet row.
            int rowNo = 0, rowIndex = 1;

            // Add table header
            AppendHeaderRowToSheet(header, rowIndex, properties, columnNames, rowNo,sheetData);

            // Add all data
            rowIndex ++;
            // The cast relies on IEnumerable covariance, which holds for reference-type T; a list
            // of a value type fails it with InvalidCastException.
            AppendDataRowsToSheet((IEnumerable<object>)list, rowIndex, properties, columnNames, sheetData);

            return sheetData;
        }

        /// <summary>
        /// Save objects of colection to defined file.
        /// </summary>
        /// <param name="sheetTitles">Sheet titles.</param>
        /// <param name="lists">Objects colections.</param>
        /// <param name="types">objects types.</param>
        /// <param Name="fileName">File name. Open select file dialog if fileName is null.</param>
        public static void ToXls(string[] sheetTitles, object[][] lists, Type[] types, string fileName = null)
        {
            // Arrays of different length end the call silently, without writing a file.
            if (sheetTitles.Length != lists.Length)
            {
                return;
            }

            if (sheetTitles.Length != types.Length)
            {
                return;
            }
            
            // A null or empty name opens a save dialog; cancelling ends the call without writing.
            if (String.IsNullOrEmpty(fileName))
            {
                var saveFileDialog =
                    new System.Windows.Forms.SaveFileDialog()
                    {
                        Filter = "xlsx files (*.xlsx)|*.xlsx"
                    };

                if (saveFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                fileName = saveFileDialog.FileName;
            }

            if (fileName == null)
            {
                return;
            }

            // The file to create
            FileInfo fileInfo = new FileInfo(fileName);
            // As in the single-sheet export, any existing file is deleted first.
            if (fileInfo.Exists)
            {
                fileInfo.Delete();
            }

            // Create the spreadsheet.
            using (SpreadsheetDocument spreadSheet = SpreadsheetDocument.Create(fileName, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart workbookPart = spreadSheet.AddWorkbookPart();
                workbookPart.Workbook = new Workbook();

				// Add Sheets to the Workbook.
                Sheets sheets = spreadSheet.WorkbookPart.Workbook.AppendChild(new Sheets());


                // One worksheet per list, in array order, with sheet ids 1 to n and the given
                // titles as sheet names.
                for (int i = 0; i < lists.Length; i ++)
                {
                    object[] list = lists[i];
                    string sheetTitle = sheetTitles[i];
                    Type type = types[i];

                    WorksheetPart worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
                    // An object array carries no element type, so the columns come from the passed
                    // Type, not from the items.
                    worksheetPart.Worksheet = new Worksheet(CreateSheetData(list,type));

                    // Append a new worksheet and associate it with the workbook.
                    Sheet sheet =
                        new Sheet()
                        {
                            Id =
                                spreadSheet.WorkbookPart.GetIdOfPart(worksheetPart),
                                SheetId = (uint)i+1,
                                Name = sheetTitle
                        };
                    sheets.Append(sheet);             
                }

                // Runs once after all sheets exist, so every sheet gets the same styling.
                ApplyStyles(spreadSheet);

                // Save the workbook together with the worksheet
                workbookPart.Workbook.Save();
            }
        }
        

        /// <summary>
        /// Same layout as the generic overload, with the properties read from the given Type.
        /// </summary>
        private static SheetData CreateSheetData(IEnumerable<object> list, Type type)
        {
            SheetData sheetData = new SheetData();
            // A null list yields an empty sheet without a header, which styling leaves unstyled.
            if (list == null)
            {
                return sheetData;
            }

            List<PropertyDescriptor> properties = TypeDescriptor
                .GetProperties(type)
                .Cast<PropertyDescriptor>()
                .Where(pd => pd.Attributes.OfType<XmlIgnoreAttribute>().Any() == false)
                .Where(pd => !IgnorablePropNames.Contains(pd.Name))
                .ToList();

            List<char> allHeaders = new List<char>("ABCDEFGHIJKLMNOPQRSTUVWXYZ".ToArray());
            // Same column naming as the generic overload, with the same 702-column limit.
            List<string> columnNames = Enumerable.Range(0, properties.Count).Select(i => (i < 26 ? "" : allHeaders[i / 26 - 1].ToString()) + allHeaders[i % 26]).ToList();

            Row header = new Row();

            int rowNo = 0, rowIndex = 1;

            // Add table header
            AppendHeaderRowToSheet(header, rowIndex, properties, columnNames, rowNo, sheetData);

            // Add all data
            rowIndex++;
            AppendDataRowsToSheet(list, rowIndex, properties, columnNames, sheetData);

            return sheetData;
        }

        /// <summary>
        /// Writes one text cell per property, starting at column index col, with the property's
        /// DisplayName as text; headers holds one name per property, so the index stays in range.
        /// </summary>
        private static void AppendHeaderRowToSheet(Row headerRow, int row, List<PropertyDescriptor> properties, List<string> headers, int col, SheetData sheetData)
        {
            // RowIndex is written explicitly, so FromOpenXls can find the header as row 1.
            headerRow.RowIndex = (UInt32)row;

            foreach (PropertyDescriptor prop in properties)
            {
                TextCell cell = new TextCell(headers[col++], prop.DisplayName, row);
                headerRow.Append(cell);
            }

            // Appended before any data row, which makes it the first row that
            // SetSpreadsheetHeaderBold styles.
            sheetData.Append(headerRow);
        }

        /// <summary>
        /// The static flags are read at call time, so both are off unless set beforehand.
        /// </summary>
        private static void ApplyStyles(SpreadsheetDocument doc)
        {
            // Appliy header style.
            if (IsBoldHeaderEnabled)
            {
                // Must run while the sheet data is still in the worksheets, because it styles the
                // first row of each.
                SetSpreadsheetHeaderBold(doc);
            }

            // Freeze top row in each worksheet (pane).
            if (IsFrozenTopRowEnabled)
            {
                SetTopRowFrozen(doc);
            }
        }

        /// <summary>
        /// For each sheet data, ensures a styles part, appends a regular and a bold font plus a
        /// format using the bold one, then gives every cell of that sheet's first row this format.
        /// </summary>
        private static void SetSpreadsheetHeaderBold(SpreadsheetDocument doc)
        {
            WorksheetPart[] worksheetParts = doc.WorkbookPart.WorksheetParts.ToArray();
            for (int i = 0; i < worksheetParts.Length; i++)
            {
                var wsPart = worksheetParts[i];

                SheetData[] sheetDatas = wsPart.Worksheet.Elements<SheetData>().ToArray();
                for (int j = 0; j < sheetDatas.Length; j++)
                {
                    var sheetData = sheetDatas[j];

                    // The styles part is created on first need, holding an empty stylesheet.
                    if (doc.WorkbookPart.WorkbookStylesPart == null)
                    {
                        WorkbookStylesPart s = doc.WorkbookPart.AddNewPart<WorkbookStylesPart>();
                        new Stylesheet().Save(s);
                    }

                    WorkbookStylesPart stylePart = doc.WorkbookPart.WorkbookStylesPart;
                    if (stylePart.Stylesheet.Fonts == null)
                    {
                        stylePart.Stylesheet.Fonts = new Fonts();
                    }

                    Font font = new Font(
                        new FontSize()
                        {
                            Val = 11
                        },
                        new Color()
                        {
                            Rgb = new HexBinaryValue()
                            {
                                Value = "000000"
                            }
                        },
                        new FontName()
                        {
                            Val = "Calibri"
                        });

                    // On a new Fonts list this regular Calibri 11 font takes index 0, the font
                    // cells without a style use; the bold font then takes index 1.
                    stylePart.Stylesheet.Fonts.Append(font);
                    font =
                        new Font(
                            new Bold(),
                            new FontSize()
                            {
                                Val = 11
                            },
                            new Color()
                            {
                                Rgb = new HexBinaryValue()
                                {
                                    Value = "000000"
                                }
                            },
                            new FontName()
                            {
                                Val = "Calibri"
                            });
                    stylePart.Stylesheet.Fonts.Append(font);
                    // Writes the stylesheet into its part so the fonts are stored.
                    stylePart.Stylesheet.Save();

                    if (stylePart.Stylesheet.Fills == null)
                    {
                        stylePart.Stylesheet.Fills = new Fills();
                        // One default fill and border are added so that FillId 0 and BorderId 0 in
                        // the format below exist.
                        stylePart.Stylesheet.Fills.AppendChild(new Fill());
                    }

                    if (stylePart.Stylesheet.Borders == null)
                    {
                        stylePart.Stylesheet.Borders = new Borders();
                        stylePart.Stylesheet.Borders.AppendChild(new Border());
                    }

                    // Index of the bold font just appended: 1 for the first sheet, 3 for the
                    // second, because each sheet appends two more fonts.
                    UInt32Value cellFontId = Convert.ToUInt32(stylePart.Stylesheet.Fonts.ChildElements.Count - 1);
                    CellFormat cellFormat =
                        new CellFormat()
                        {
                            FontId = cellFontId,
                            FillId = 0,
                            BorderId = 0,
                            ApplyFont = true
                        };

                    if (stylePart.Stylesheet.CellFormats == null)
                    {
                        stylePart.Stylesheet.CellFormats = new CellFormats();
                        // A new list starts with a default format at index 0, so other cells keep
                        // the plain style.
                        stylePart.Stylesheet.CellFormats.AppendChild(new CellFormat());
                    }

                    stylePart.Stylesheet.CellFormats.Append(cellFormat);
                    // The first row is the header, because CreateSheetData appends it before any
                    // data. A null list gives a sheet without rows, and so without a header.
                    DocumentFormat.OpenXml.Spreadsheet.Row headerRow = sheetData.Elements<Row>().FirstOrDefault();
                    if (headerRow == null)
                        continue;

                    // The format just appended, e.g. 1 for the first sheet and 2 for the second.
                    int styleIndex = stylePart.Stylesheet.CellFormats.ChildElements.Count - 1;
                    foreach (Cell headerCell in headerRow.Elements<Cell>())
                    {
                        headerCell.StyleIndex = Convert.ToUInt32(styleIndex);
                        wsPart.Worksheet.Save();
                    }
                }
            }
        }

        /// <summary>
        /// For each worksheet, ensures a sheet view and a selection, marks the tab selected, and
        /// inserts a frozen pane below row 1.
        /// </summary>
        private static void SetTopRowFrozen(SpreadsheetDocument doc)
        {
            var worksheetParts = doc.WorkbookPart.WorksheetParts.ToArray();
            foreach (var wsPart in worksheetParts)
            {
                if (wsPart.Worksheet.SheetViews == null)
                {
                    wsPart.Worksheet.SheetViews = new SheetViews();
                    wsPart.Worksheet.SheetViews.AppendChild(new SheetView());
                }

                // Uses the first sheet view, created just above when the worksheet has none.
                var sheetView = wsPart.Worksheet.GetFirstChild<SheetViews>().GetFirstChild<SheetView>();
                sheetView.TabSelected = true;
                sheetView.WorkbookViewId = 0;

                // A selection is needed because the pane is inserted before it and it is pointed
                // at the pane afterwards.
                if (!sheetView.ChildElements.Any(child => child is Selection))
                {
                    sheetView.AppendChild(new Selection());
                }
                var selection = sheetView.GetFirstChild<Selection>();

                // VerticalSplit = 1 keeps one row above the split, and TopLeftCell "A2" is the
                // first cell of the scrolling lower pane.
                var pane = new Pane()
                               {
                                   VerticalSplit = 1,
                                   TopLeftCell = "A2",
                                   ActivePane = PaneValues.BottomLeft,
                                   State = PaneStateValues.Frozen
                               };
                // Inserted before the selection because the sheet view schema puts the pane ahead
                // of selections.
                sheetView.InsertBefore(pane, selection);
                // Ties the selection to the lower pane, which ActivePane also names.
                selection.Pane = PaneValues.BottomLeft;
            }
        }

        /// <summary>
        /// Writes one row per object from the given row on; col restarts at 0 for each object, so
        /// every row has one cell per property under the matching header letter.
        /// </summary>
        private static void AppendDataRowsToSheet(IEnumerable<object> list, int row, List<PropertyDescriptor> properties, List<string> headers, SheetData sheetData)
        {
            foreach (var obj in list)
            {
                // Current column index.
                int col = 0;

                Row dataRow = new Row()
                {
                    RowIndex = (uint)row
                };

                foreach (PropertyDescriptor prop in properties)
                {
                    // Current column value.
                    object val = prop.GetValue(obj);

                    string strVal = string.Empty;
                    if (val != null)
                    {
                        // ToString uses the current culture, so 1.5m becomes "1,5" under a culture
                        // with a decimal comma.
                        strVal = val.ToString();
                    }

                    Cell cell = null;

                    // A numeric cell is written only when the flag is set and the runtime type is
                    // one IsNumeric lists; Convert.ToDecimal throws OverflowException for a double
                    // outside decimal range, such as 1e30 or NaN.
                    if (val != null && IsDecimalCellsEnabled && IsNumeric(val))
                    {
                        cell = new DecimalCell(headers[col++], Convert.ToDecimal(val), row);
                    }
                    else
                    {
                        // Null values become empty text cells, so column positions stay aligned
                        // with the header.
                        cell = new TextCell(headers[col++], strVal, row);
                    }

                    dataRow.AppendChild(cell);
                }

                sheetData.Append(dataRow);

                // Rows get consecutive indexes, e.g. the third object lands in row 4.
                row++;
            }
        }

        // Проверка объекта на число
        private static bool IsNumeric(object o)
        {
            // Compares the exact runtime type, so long, float and enum values count as non-numeric
            // and a boxed int? with a value counts as int.
            if (o == null)
            {
                return false;
            }

            var numericTypes = 
                new[]
                {
                    typeof(byte), typeof(decimal), typeof(double), typeof(int)
                };

            return numericTypes.Contains(o.GetType());
        }


        #endregion
    }
}
