/*
 * Builds a single-sheet workbook in memory from a list of items. CreateExcelFile opens a
 * spreadsheet package over a memory stream, and CreatePartsForExcel adds the workbook and
 * worksheet parts. GenerateSheetdataForDetails fills the sheet with the subclass's header row,
 * followed by the rows that each item in Data produces. Subclasses supply those rows and set
 * FileName and SheetName, and Data must be filled before CreateExcelFile is called.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Torrinix.AdminPortal.Services
{
    public abstract class ExcelService<T>
    {
        public List<T> Data { get; set; } = new();
        public string FileName { get; set; } = string.Empty;
        public string SheetName { get; set; } = string.Empty;
        /// <summary>
        /// IANA time zone id that subclasses use to format local times and their UTC offset.
        /// </summary>
        public string TimeZone { get; set; } = "America/Toronto";

        /// <summary>
        /// Returns the rows for one item in display order; it may return more than one row.
        /// </summary>
        public abstract List<Row> GenerateRowForChildPartDetail(T session);
        protected abstract Row CreateHeaderRowForExcel();
        /// <summary>
        /// Builds the whole workbook in memory and returns the bytes for download.
        /// </summary>
        public byte[] CreateExcelFile()
        {
            using var mStream = new MemoryStream();

            // The package is only fully written to the stream when the document is disposed, which
            // is why ToArray runs after this using block and not inside it.
            using (SpreadsheetDocument document = SpreadsheetDocument.Create(mStream, SpreadsheetDocumentType.Workbook))
            {
                CreatePartsForExcel(document);
            }

            return mStream.ToArray();
        }
        protected Cell CreateCell(string text, CellValues type)
        {
            Cell cell = new Cell();
            // DataType tells spreadsheet apps how to read the text; with Number, the text has to
            // be a numeric string.
            cell.DataType = type;
            cell.CellValue = new CellValue(text);
            return cell;
        }
        private void CreatePartsForExcel(SpreadsheetDocument document)
        {
            SheetData sheetData = GenerateSheetdataForDetails();
            WorkbookPart workbookPart = document.AddWorkbookPart();
            workbookPart.Workbook = new Workbook();
            WorksheetPart worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
            worksheetPart.Worksheet = new Worksheet(sheetData);

            // The Sheet entry links to the worksheet part by its relationship id, so the part must
            // exist before this entry is built. SheetId is 1 because only one sheet is ever added.
            Sheets sheets = document.WorkbookPart.Workbook.AppendChild<Sheets>(new Sheets());
            Sheet sheet = new Sheet()
            {
                Id = document.WorkbookPart.GetIdOfPart(worksheetPart),
                SheetId = 1,
                Name = SheetName
            };
            sheets.Append(sheet);
        }
        private SheetData GenerateSheetdataForDetails()
        {
            SheetData sheetData = new SheetData();

            sheetData.Append(CreateHeaderRowForExcel());

            // With empty Data, the sheet still contains the header row alone.
            foreach (var detail in Data)
            {
                var rowForChild = GenerateRowForChildPartDetail(detail);
                sheetData.Append(rowForChild);
            }

            return sheetData;
        }
    }
}
