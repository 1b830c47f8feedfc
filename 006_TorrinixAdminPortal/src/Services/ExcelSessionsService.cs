/*
 * Turns sessions and their phases into spreadsheet rows under a seven-column header. Each session
 * yields one summary row followed by one row per phase. Start and end times are shifted to the
 * local time of the TimeZone property and suffixed with its UTC offset.
 */
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Utils;
using Torrinix.AdminPortal.Utils.Extensions;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Torrinix.AdminPortal.Services;

public class ExcelSessionsService : ExcelService<Session>
{
    public ExcelSessionsService()
    {
        FileName = "Session_history_" + SystemTime.Now().ToString("d-MM-yyyy") + ".xlsx";
        SheetName = "Sessions";
    }

    public override List<Row> GenerateRowForChildPartDetail(Session session)
    {
        var list = new List<Row>();
        Row row = new Row();
        // The summary row has only six cells: Direction is a fixed dash and no End date is
        // written, so its last column stays blank.
        row.Append(
            CreateCell(session.Id, CellValues.String),
            CreateCell(session.Type, CellValues.String),
            CreateCell(" - ", CellValues.String),
            CreateCell(session.EnergyUsed, CellValues.String),
            CreateCell(session.DurationStr, CellValues.String),
            CreateCell(session.StartDate.GetDeviceLocalTimeString("d MMM yyyy h:mm tt", TimeZone) + " " + TimeZone.GetUtcOffset(), CellValues.String)
        );
        list.Add(row);
        // Phase rows repeat the session's Type and add an End date; a session with no phases
        // contributes only its summary row.
        foreach (var phase in session.Phases)
        {
            row = new Row();
            row.Append(
             CreateCell(phase.Id, CellValues.String),
             CreateCell(session.Type, CellValues.String),
             CreateCell(phase.Direction, CellValues.String),
             CreateCell(phase.EnergyStr, CellValues.String),
             CreateCell(phase.DurationStr, CellValues.String),
             CreateCell(phase.StartDate.GetDeviceLocalTimeString("d MMM yyyy h:mm tt", TimeZone) + " " + TimeZone.GetUtcOffset(), CellValues.String),
             CreateCell(phase.EndDate.GetDeviceLocalTimeString("d MMM yyyy h:mm tt", TimeZone) + " " + TimeZone.GetUtcOffset(), CellValues.String)
             );
            list.Add(row);
        }
        return list;
    }

    protected override Row CreateHeaderRowForExcel()
    {
        Row headerRow = new Row();

        headerRow.Append(
            CreateCell("ID",  CellValues.String),
            CreateCell("Type", CellValues.String),
            CreateCell("Direction", CellValues.String),
            CreateCell("Energy used", CellValues.String),
            CreateCell("Duration", CellValues.String),
            CreateCell("Start date", CellValues.String),
            CreateCell("End date", CellValues.String)
        );
        return headerRow;
    }
}
