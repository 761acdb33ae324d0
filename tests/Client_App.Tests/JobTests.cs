using System.Text.Json;
using System.Text.RegularExpressions;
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
        // as App starts, here in a new current folder
        static MainWindowVM Start()
        {
            Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
            new DataContext().Database.EnsureCreated();
            return new MainWindowVM();
        }

        static void Store(params Report[] reports) => reports.ToList().ForEach(EssenceMethods.ReportMethods.Add);

        static Form1 Row(string code, int day, string passport = "A", int quantity = 1) =>
            new() { OperationCode = code, OperationDate = $"{day:00}.01.2024", PassportNumber = passport, FactoryNumber = "7", Quantity = quantity };

        static Report Report(params Form1[] rows) =>
            new() { RegNo = "1", ShortName = "ООО", Okpo = "2", FormNum = "1.1", StartPeriod = "3", EndPeriod = "4", ExportDate = "5", CorrectionNumber = 6, Comment = "к", Rows = [.. rows] };

        static string Line(int row, int columns)
        {
            using var package = new ExcelPackage(new FileInfo("out.xlsx"));
            return string.Join("|", Enumerable.Range(1, columns).Select(column => package.Workbook.Worksheets.First().Cells[row, column].Text));
        }

        [Fact]
        public void StartShowsStoredReports()
        {
            Start();
            Store(Report(Row("11", 1), Row("41", 2)));
            Assert.Equal(2, new MainWindowVM().Reports.Single().Rows.Count);
        }

        [Fact]
        public void ImportRaodbAddsEveryReport()
        {
            Start();
            Store(Report(Row("11", 1)), Report(Row("11", 1), Row("41", 2)));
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
            Assert.Single(vm.Reports);
            Assert.Equal(Regex.Replace(JsonSerializer.Serialize(report), "\"Id\":\\d+", ""),
                Regex.Replace(JsonSerializer.Serialize(EssenceMethods.ReportMethods.GetAll().Single()), "\"Id\":\\d+", ""));
        }

        [Fact]
        public void AnalysisWorkbookHasALinePerRow()
        {
            Start().ExcelExportFormAnalysis.Export(Report(Row("11", 1, "A", 3), Row("41", 2, "B")), "out.xlsx");
            Assert.Equal("Рег. №|ОКПО|Форма|Дата начала периода|Дата конца периода|Код операции|Дата операции|Номер паспорта|Заводской номер|Количество", Line(1, 10));
            Assert.Equal("1|2|1.1|3|4|11|01.01.2024|A|7|3", Line(2, 10));
            Assert.Equal("1|2|1.1|3|4|41|02.01.2024|B|7|1", Line(3, 10));
        }

        [Fact]
        public void InventoryCheckTakesTheOrganizationsRowsByDate()
        {
            var vm = Start();
            var report = Report(Row("11", 1), Row("41", 3));
            var other = Report(Row("41", 1));
            other.Okpo = "9";
            Store(report, Report(Row("41", 2)), other);
            vm.ExcelExportCheckInventories.Export(report, "out.xlsx");
            Assert.Equal("03.01.2024|41|A|7|1|ReDeRegistration|||||||", Line(2, 7) + Line(3, 7));
        }

        [Fact]
        public void InventoryRulesMeetEachErrorType()
        {
            List<Form1> rows =
            [
                Row("11", 1), Row("11", 1), Row("41", 1, "B"), Row("41", 1, "A", 5), Row("41", 1), Row("01", 1, "C"), Row("11", 1, "D", 3),
                Row("10", 2), Row("10", 2), Row("11", 3), Row("10", 4, "A", 2), Row("10", 4, "D", 3), Row("10", 4, "E")
            ];
            Assert.Equal(
                ["ReRegistration", "UnInventoriedUnitGivenAway", "QuantityGivenExceedsAvailable", "ReDeRegistration", "ZeroOperationWithUnInventoriedUnit",
                 "RegisteredAndNotInventoriedUnit D 3", "GivenUnitIsInventoried", "InventoryDuplicate", "InventoriedUnitReceived", "MissingFromInventoryUnit"],
                ExcelExportCheckInventoriesAsyncCommand.Check(rows).Select(x => x[2] is "D" ? $"{x[5]} D {x[4]}" : x[5]));
            Assert.Empty(ExcelExportCheckInventoriesAsyncCommand.Check([Row("11", 1), Row("10", 2), Row("41", 3)]));
        }
    }
}
