/*
 * End-to-end tests that run each case in a fresh temporary directory, so the default Local.RAODB
 * starts empty, and check import, export and round-trip results.
 */
using Client_App.DBAPIFactory;
using Client_App.ViewModels;
using EFCoreSecondTry.DBModels.Documents.Client;
using Models.Collections;
using OfficeOpenXml;
using Xunit;

namespace Client_App.Tests;

public class JobTests
{
    static MainWindowVM Start(params Report[] stored)
    {
        // The default database path resolves against this directory, so each call gets its own
        // empty database.
        Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
        new DataContext().Database.EnsureCreated();
        stored.ToList().ForEach(EssenceMethods.ReportMethods.Add);
        return new MainWindowVM();
    }

    /// <summary>
    /// Row x gets code "1x", date "0x.01.2024" and quantity x; for example, row 2 is 12,
    /// 02.01.2024, 2.
    /// </summary>
    static Report Report(int rows) => new()
    {
        RegNo = "1", ShortName = "2", Okpo = "3", FormNum = "4", StartPeriod = "5", EndPeriod = "6", ExportDate = "7", CorrectionNumber = 8, Comment = "9",
        Rows = [.. Enumerable.Range(1, rows).Select(x => new Form1 { OperationCode = "1" + x, OperationDate = $"0{x}.01.2024", PassportNumber = "A", FactoryNumber = "B", Quantity = x })]
    };

    [Fact]
    public void StartShowsStoredReports()
    {
        Assert.Equal([1, 2], Start(Report(1), Report(2)).Reports.Select(x => x.Rows.Count));
    }

    [Fact]
    public void ImportRaodbAddsEveryReport()
    {
        // The first Start fills a database with reports of one and two rows, and the next Start
        // moves away, leaving that file to import.
        Start(Report(1), Report(2));
        var raodb = Path.GetFullPath("Local.RAODB");
        var vm = Start(Report(1));
        vm.ImportRaodb.Import(raodb);
        Assert.Equal([1, 1, 2], vm.Reports.Select(x => x.Rows.Count));
        Assert.Equal(3, new MainWindowVM().Reports.Count);
    }

    [Fact]
    public void PrintWorkbookImportsBack()
    {
        var vm = Start();
        vm.ExcelExportFormPrint.Export(Report(2), "out.xlsx");
        vm.ImportExcel.Import("out.xlsx");
        // Stored ids differ from those of an unsaved Report(2), so they are zeroed before
        // comparing.
        var imported = new MainWindowVM().Reports.Single();
        imported.Id = 0;
        imported.Rows.ForEach(x => x.Id = 0);
        Assert.Equivalent(Report(2), imported, true);
    }

    [Fact]
    public void AnalysisWorkbookHasALinePerRow()
    {
        Start().ExcelExportFormAnalysis.Export(Report(2), "out.xlsx");
        using var package = new ExcelPackage(new FileInfo("out.xlsx"));
        Assert.Equal("Рег. №|ОКПО|Форма|Дата начала периода|Дата конца периода|Код операции|Дата операции|Номер паспорта|Заводской номер|Количество|"
            + "1|3|4|5|6|11|01.01.2024|A|B|1|1|3|4|5|6|12|02.01.2024|A|B|2||||||||||",
            string.Join("|", ((object[,])package.Workbook.Worksheets.First().Cells["A1:J4"].Value).Cast<object>()));
    }
}
