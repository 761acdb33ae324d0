namespace Client_App.Commands.AsyncCommands.ExcelExport.Snk;

// The inventory check on this base is not written yet, so it does nothing.
public abstract class ExcelExportSnkBaseAsyncCommand : BaseAsyncCommand
{
    public override Task AsyncExecute(object parameter) => Task.CompletedTask;
}
