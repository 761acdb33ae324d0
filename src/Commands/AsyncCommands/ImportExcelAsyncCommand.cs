namespace Client_App.Commands.AsyncCommands;

public class ImportExcelAsyncCommand(MainWindowVM mainWindowVM) : ImportBaseAsyncCommand(mainWindowVM)
{
    protected override List<Report> Read(string path)
    {
        using var package = new ExcelPackage(new FileInfo(path));
        var cells = package.Workbook.Worksheets.First().Cells;
        // int.Parse throws on a blank or non-numeric B8, and also on such a cell in column E.
        var report = new Report
        {
            RegNo = cells["B1"].Text, ShortName = cells["B2"].Text, Okpo = cells["B3"].Text, FormNum = cells["B4"].Text, StartPeriod = cells["B5"].Text,
            EndPeriod = cells["B6"].Text, ExportDate = cells["B7"].Text, CorrectionNumber = int.Parse(cells["B8"].Text), Comment = cells["B9"].Text
        };
        report.Rows.AddRange(Enumerable.Range(12, cells.Worksheet.Dimension.End.Row - 11).Select(row => new Form1
        {
            OperationCode = cells[row, 1].Text, OperationDate = cells[row, 2].Text, PassportNumber = cells[row, 3].Text,
            FactoryNumber = cells[row, 4].Text, Quantity = int.Parse(cells[row, 5].Text)
        }));
        return [report];
    }
}
