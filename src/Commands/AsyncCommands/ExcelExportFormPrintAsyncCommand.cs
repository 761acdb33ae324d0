/*
 * Lays out a report as a printable sheet: nine label and value pairs, a blank line, column titles,
 * then one line per row.
 */
namespace Client_App.Commands.AsyncCommands;

public class ExcelExportFormPrintAsyncCommand : ExcelExportBaseAsyncCommand
{
    protected override IEnumerable<object[]> Lines(Report report) =>
    [
        ["Рег. №", report.RegNo],
        ["Сокращенное наименование", report.ShortName],
        ["ОКПО", report.Okpo],
        ["Форма", report.FormNum],
        ["Дата начала периода", report.StartPeriod],
        ["Дата конца периода", report.EndPeriod],
        ["Дата выгрузки", report.ExportDate],
        ["Номер корректировки", report.CorrectionNumber],
        ["Комментарий", report.Comment],
        [],
        RowTitles,
        .. report.Rows.Select(RowCells)
    ];
}
