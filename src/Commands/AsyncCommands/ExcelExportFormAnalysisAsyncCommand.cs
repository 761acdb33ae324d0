/*
 * Writes a title line, then one line per row, each repeating five report fields before the row's
 * five cells; a report with no rows gives only titles.
 */
namespace Client_App.Commands.AsyncCommands;

public class ExcelExportFormAnalysisAsyncCommand : ExcelExportBaseAsyncCommand
{
    protected override IEnumerable<object[]> Lines(Report report) =>
    [
        ["Рег. №", "ОКПО", "Форма", "Дата начала периода", "Дата конца периода", .. RowTitles],
        .. report.Rows.Select(row => (object[])[report.RegNo, report.Okpo, report.FormNum, report.StartPeriod, report.EndPeriod, .. RowCells(row)])
    ];
}
