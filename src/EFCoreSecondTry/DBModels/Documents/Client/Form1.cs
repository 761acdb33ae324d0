/*
 * One operation row of a report, stored by EF Core with Id as its key.
 */
namespace EFCoreSecondTry.DBModels.Documents.Client;

public class Form1
{
    public int Id { get; set; }
    public string OperationCode { get; set; }
    public string OperationDate { get; set; }
    public string PassportNumber { get; set; }
    public string FactoryNumber { get; set; }
    public int Quantity { get; set; }
}
