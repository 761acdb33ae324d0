/*
 * Report header fields with a list of rows; every field is text except Id and the correction
 * number.
 */
namespace Models.Collections;

public class Report
{
    public int Id { get; set; }
    public string RegNo { get; set; }
    public string ShortName { get; set; }
    public string Okpo { get; set; }
    public string FormNum { get; set; }
    public string StartPeriod { get; set; }
    public string EndPeriod { get; set; }
    public string ExportDate { get; set; }
    public int CorrectionNumber { get; set; }
    public string Comment { get; set; }
    /// <summary>
    /// Starts empty, so rows can be added without a null check.
    /// </summary>
    public List<Form1> Rows { get; set; } = [];
}
