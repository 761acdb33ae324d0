/*
 * Imports all reports that ReportMethods.GetAll returns for the chosen file.
 */
namespace Client_App.Commands.AsyncCommands;

public class ImportRaodbAsyncCommand(MainWindowVM mainWindowVM) : ImportBaseAsyncCommand(mainWindowVM)
{
    protected override List<Report> Read(string path) => EssenceMethods.ReportMethods.GetAll(path);
}
