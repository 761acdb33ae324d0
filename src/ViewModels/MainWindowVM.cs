/*
 * Main window state: the report list loaded at construction, and the import and export commands.
 */
using System.Collections.ObjectModel;
using Client_App.Commands.AsyncCommands;
using Client_App.Commands.AsyncCommands.ExcelExport.Snk;
using Client_App.ViewModels.MainWindowTabs;

namespace Client_App.ViewModels;

public class MainWindowVM
{
    /// <summary>
    /// Objects that take this are built here, because field initializers can't reference this.
    /// </summary>
    public MainWindowVM()
    {
        Forms1TabControlVM = new(this);
        ImportRaodb = new(this);
        ImportExcel = new(this);
    }

    /// <summary>
    /// Filled from the default store once; imports then append to it.
    /// </summary>
    public ObservableCollection<Report> Reports { get; } = new(EssenceMethods.ReportMethods.GetAll());

    public Forms1TabControlVM Forms1TabControlVM { get; }

    public ImportRaodbAsyncCommand ImportRaodb { get; }

    public ImportExcelAsyncCommand ImportExcel { get; }

    public ExcelExportFormAnalysisAsyncCommand ExcelExportFormAnalysis { get; } = new();

    public ExcelExportFormPrintAsyncCommand ExcelExportFormPrint { get; } = new();

    public ExcelExportCheckInventoriesAsyncCommand ExcelExportCheckInventories { get; } = new();
}
