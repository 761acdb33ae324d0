namespace Client_App.Commands.AsyncCommands.ExcelExport.Snk
{
    public abstract class ExcelExportSnkBaseAsyncCommand : ExcelExportBaseAsyncCommand
    {
        // the organization's rows by date, rows of one date in their order
        protected static List<Form1> OrganizationRows(Report report) => EssenceMethods.ReportMethods.GetAll()
            .Where(x => x.RegNo == report.RegNo && x.Okpo == report.Okpo)
            .SelectMany(x => x.Rows)
            .OrderBy(x => DateTime.ParseExact(x.OperationDate, "dd.MM.yyyy", null))
            .ToList();
    }
}
