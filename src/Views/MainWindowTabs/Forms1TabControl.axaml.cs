/*
 * Code-behind for a tab view that loads its Avalonia markup and routes four button clicks to
 * commands on the main window view model, reached through the tab's DataContext. Import handlers
 * pass the string "Selected", while export handlers pass the tab's currently selected report.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Client_App.ViewModels.MainWindowTabs;


namespace Client_App.Views.MainWindowTabs
{
    public class Forms1TabControl : UserControl
    {
        public Forms1TabControl()
        {
            // Loading the markup here builds the child controls that the click handlers are wired
            // to.
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }

        private void ImportRaodb_Click(object sender, Avalonia.Interactivity.RoutedEventArgs e)
        {
            // When DataContext is not this tab's view model, the click does nothing.
            if (DataContext is Forms1TabControlVM vm)
            {
                vm.MainWindowVM.ImportRaodb.Execute("Selected");
            }
        }

        private void ImportExcel_Click(object sender, Avalonia.Interactivity.RoutedEventArgs e)
        {
            if (DataContext is Forms1TabControlVM vm)
            {
                vm.MainWindowVM.ImportExcel.Execute("Selected");
            }
        }

        private void ExportExcelAnalysis_Click(object sender, Avalonia.Interactivity.RoutedEventArgs e)
        {
            if (DataContext is Forms1TabControlVM vm)
            {
                // The command receives whatever SelectedReport holds at click time, including null
                // if nothing is selected.
                vm.MainWindowVM.ExcelExportFormAnalysis.Execute(vm.SelectedReport);
            }
        }

        private void ExportExcelPrint_Click(object sender, Avalonia.Interactivity.RoutedEventArgs e)
        {
            if (DataContext is Forms1TabControlVM vm)
            {
                vm.MainWindowVM.ExcelExportFormPrint.Execute(vm.SelectedReport);
            }
        }
    }
}
