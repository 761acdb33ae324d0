namespace Client_App.Commands.AsyncCommands.ExcelExport.Snk;

public abstract class ExcelExportSnkBaseAsyncCommand : BaseAsyncCommand
{
    public override Task AsyncExecute(object parameter) => Task.CompletedTask;
}
