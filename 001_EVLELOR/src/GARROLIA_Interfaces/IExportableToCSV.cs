namespace EVLELOR.GARROLIA_Interfaces
{
    /// <summary>A row that can write itself as one semicolon-separated CSV line.</summary>
    public interface IExportableToCSV
    {
        string ToCSV(string Lang);
    }
}
