using Client_App.Commands.AsyncCommands.ExcelExport.Snk;
using Client_App.DBAPIFactory;
using Client_App.ViewModels;
using EFCoreSecondTry.DBModels.Documents.Client;
using Models.Collections;
using OfficeOpenXml;
using Xunit;

namespace Client_App.Tests
{
    public class JobTests
    {
        // as App starts, in a new current folder
        static MainWindowVM Start(params Report[] stored)
        {
            Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
            new DataContext().Database.EnsureCreated();
            stored.ToList().ForEach(EssenceMethods.ReportMethods.Add);
            return new MainWindowVM();
        }

        static Form1 Row(string code, int day, string passport = "A", int quantity = 1) =>
            new() { OperationCode = code, OperationDate = $"{day:00}.01.2024", PassportNumber = passport, FactoryNumber = "7", Quantity = quantity };

        static Report Report(params Form1[] rows) =>
            new() { RegNo = "1", ShortName = "2", Okpo = "3", FormNum = "4", StartPeriod = "5", EndPeriod = "6", ExportDate = "7", CorrectionNumber = 8, Comment = "9", Rows = [.. rows] };

        static IEnumerable<string> Sheet()
        {
            using var package = new ExcelPackage(new FileInfo("out.xlsx"));
            var sheet = package.Workbook.Worksheets.First();
            return Enumerable.Range(1, sheet.Dimension.Rows).Select(row => string.Join("|", Enumerable.Range(1, sheet.Dimension.Columns).Select(column => sheet.Cells[row, column].Text))).ToList();
        }

        [Fact]
        public void StartShowsStoredReports()
        {
            Assert.Equal(2, Start(Report(Row("11", 1), Row("41", 2))).Reports.Single().Rows.Count);
        }

        [Fact]
        public void ImportRaodbAddsEveryReport()
        {
            Start(Report(Row("11", 1)), Report(Row("11", 1), Row("41", 2)));
            var raodb = Path.GetFullPath("Local.RAODB");
            var vm = Start();
            vm.ImportRaodb.Import(raodb);
            Assert.Equal([1, 2], EssenceMethods.ReportMethods.GetAll().Select(x => x.Rows.Count));
            Assert.Equal(2, vm.Reports.Count);
        }

        [Fact]
        public void PrintWorkbookImportsBack()
        {
            var vm = Start();
            var report = Report(Row("11", 1, "A", 3), Row("41", 2));
            vm.ExcelExportFormPrint.Export(report, "out.xlsx");
            vm.ImportExcel.Import("out.xlsx");
            var imported = EssenceMethods.ReportMethods.GetAll().Single();
            imported.Id = 0;
            imported.Rows.ForEach(x => x.Id = 0);
            Assert.Equivalent(report, imported, true);
        }

        [Fact]
        public void AnalysisWorkbookHasALinePerRow()
        {
            Start().ExcelExportFormAnalysis.Export(Report(Row("11", 1, "A", 3), Row("41", 2, "B")), "out.xlsx");
            Assert.Equal(["Рег. №|ОКПО|Форма|Дата начала периода|Дата конца периода|Код операции|Дата операции|Номер паспорта|Заводской номер|Количество",
                "1|3|4|5|6|11|01.01.2024|A|7|3", "1|3|4|5|6|41|02.01.2024|B|7|1"], Sheet());
        }

        [Fact]
        public void InventoryCheckListsTheOrganizationsErrors()
        {
            var report = Report(Row("11", 1), Row("11", 1), Row("41", 1, "B"), Row("41", 1, "A", 5), Row("41", 1), Row("01", 1, "C"), Row("10", 2), Row("10", 2), Row("11", 3));
            var other = Report(Row("41", 1));
            other.Okpo = "9";
            Start(report, Report(Row("11", 1, "D", 3), Row("10", 4, "A", 2), Row("10", 4, "D", 3), Row("10", 4, "E")), other).ExcelExportCheckInventories.Export(report, "out.xlsx");
            Assert.Equal(["Ошибка", "ReRegistration", "UnInventoriedUnitGivenAway", "QuantityGivenExceedsAvailable", "ReDeRegistration", "ZeroOperationWithUnInventoriedUnit",
                "RegisteredAndNotInventoriedUnit", "GivenUnitIsInventoried", "InventoryDuplicate", "InventoriedUnitReceived", "MissingFromInventoryUnit"], Sheet().Select(x => x.Split('|')[5]));
            Assert.Empty(ExcelExportCheckInventoriesAsyncCommand.Check([Row("11", 1), Row("10", 2), Row("41", 3)]));
        }
    }
}
