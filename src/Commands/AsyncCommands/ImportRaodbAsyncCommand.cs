using Client_App.DBAPIFactory;
using Client_App.ViewModels;
using Models.Collections;

namespace Client_App.Commands.AsyncCommands
{
    public class ImportRaodbAsyncCommand(MainWindowVM mainWindowVM) : ImportBaseAsyncCommand(mainWindowVM)
    {
        // the reports of another workplace's database are added as new ones
        protected override List<Report> Read(string path)
        {
            var reports = EssenceMethods.ReportMethods.GetAll(path);
            foreach (var report in reports)
            {
                report.Id = 0;
                report.Rows.ForEach(x => x.Id = 0);
            }
            return reports;
        }
    }
}
