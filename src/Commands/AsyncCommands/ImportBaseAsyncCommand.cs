using Avalonia.Platform.Storage;
using Client_App.DBAPIFactory;
using Client_App.ViewModels;
using Models.Collections;

namespace Client_App.Commands.AsyncCommands
{
    public abstract class ImportBaseAsyncCommand(MainWindowVM mainWindowVM) : BaseAsyncCommand
    {
        public override async Task AsyncExecute(object parameter)
        {
            foreach (var file in await MainWindow.StorageProvider.OpenFilePickerAsync(new() { AllowMultiple = true }))
            {
                Import(file.TryGetLocalPath());
            }
        }

        public void Import(string path)
        {
            foreach (var report in Read(path))
            {
                EssenceMethods.ReportMethods.Add(report);
                mainWindowVM.Reports.Add(report);
            }
        }

        protected abstract List<Report> Read(string path);
    }
}
