namespace Client_App.Commands.AsyncCommands
{
    public abstract class ImportBaseAsyncCommand(MainWindowVM mainWindowVM) : BaseAsyncCommand
    {
        public override async Task AsyncExecute(object parameter)
        {
            foreach (var file in await Dialogs.OpenFilePickerAsync(new() { AllowMultiple = true }))
            {
                Import(file.TryGetLocalPath());
            }
        }

        // each report is added as a new one, whatever ids it had where it was read
        public void Import(string path)
        {
            foreach (var report in Read(path))
            {
                report.Id = 0;
                report.Rows.ForEach(x => x.Id = 0);
                EssenceMethods.ReportMethods.Add(report);
                mainWindowVM.Reports.Add(report);
            }
        }

        protected abstract List<Report> Read(string path);
    }
}
