/*
 * Writes a report to a new workbook. The command asks for a save path, and each subclass supplies
 * the lines written from A1 of a single sheet.
 */
namespace Client_App.Commands.AsyncCommands;

public abstract class ExcelExportBaseAsyncCommand : BaseAsyncCommand
{
    /// <summary>
    /// Column titles in the same order as the values from RowCells.
    /// </summary>
    protected static readonly object[] RowTitles = ["Код операции", "Дата операции", "Номер паспорта", "Заводской номер", "Количество"];

    public override async Task AsyncExecute(object parameter)
    {
        // Does nothing unless the parameter is a Report and the user picks a file.
        if (parameter is Report report && await Dialogs.SaveFilePickerAsync(new()) is { } file)
        {
            Export(report, file.TryGetLocalPath());
        }
    }

    public void Export(Report report, string path)
    {
        using var package = new ExcelPackage();
        package.Workbook.Worksheets.Add("Лист1").Cells["A1"].LoadFromArrays(Lines(report));
        package.SaveAs(new FileInfo(path));
    }

    protected static object[] RowCells(Form1 row) => [row.OperationCode, row.OperationDate, row.PassportNumber, row.FactoryNumber, row.Quantity];

    protected abstract IEnumerable<object[]> Lines(Report report);
}
