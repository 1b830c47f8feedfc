/*
 * Turns device events into spreadsheet rows for the shared workbook builder. The constructor sets
 * a dated file name and the sheet name, the header row names seven columns, and each event becomes
 * one row whose cells follow the same column order. The event type and the cleared or started
 * state are translated through the localizer, while the header labels stay fixed text.
 */
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.Resources;
using Torrinix.AdminPortal.Utils;
using Torrinix.AdminPortal.Utils.Extensions;
using DocumentFormat.OpenXml.Spreadsheet;
using Microsoft.Extensions.Localization;

namespace Torrinix.AdminPortal.Services;

public class ExcelEventsService : ExcelService<DeviceEvent>
{
    private readonly IStringLocalizer<SelmelixResources> loc;

    public ExcelEventsService(IStringLocalizer<SelmelixResources> localizer)
    {
        FileName = "Events_History_" + SystemTime.Now().ToString("d-MM-yyyy") + ".xlsx";
        SheetName = "Events";
        loc = localizer;
    }

    public override List<Row> GenerateRowForChildPartDetail(DeviceEvent deviceEvent)
    {
        // Always returns a one-row list; the list return type exists because other subclasses emit
        // several rows per item.
        var list = new List<Row>();
        // A cleared event shows the localized "cleared" text in the State column, and any other
        // event shows "started".
        var type = deviceEvent.Cleared ? loc["cleared"] : loc["started"];
        Row row = new Row();
        // Cell order must match CreateHeaderRowForExcel. ID and Code are typed as numbers, so
        // their text must parse as numeric. The date cell is the formatted timestamp followed by
        // the UTC offset of the TimeZone property.
        row.Append(
            CreateCell(deviceEvent.ID, CellValues.Number),
            CreateCell(deviceEvent.Code, CellValues.Number),
            CreateCell(deviceEvent.Description, CellValues.String),
            CreateCell(deviceEvent.Source, CellValues.String),
            CreateCell(deviceEvent.Timestamp.ToString("d MMM yyyy h:mm tt") + " " + TimeZone.GetUtcOffset(), CellValues.String),
            CreateCell(loc[deviceEvent.Type.ToString()], CellValues.String),
            CreateCell(type.Value, CellValues.String)
        );
        list.Add(row);
        return list;
    }

    protected override Row CreateHeaderRowForExcel()
    {
        Row headerRow = new Row();

        headerRow.Append(
            CreateCell("ID", CellValues.String),
            CreateCell("Code", CellValues.String),
            CreateCell("Description", CellValues.String),
            CreateCell("Source", CellValues.String),
            CreateCell("Date", CellValues.String),
            CreateCell("Type", CellValues.String),
            CreateCell("State", CellValues.String)
        );
        return headerRow;
    }
}
