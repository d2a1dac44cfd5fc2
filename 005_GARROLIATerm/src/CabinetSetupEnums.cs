namespace GARROLIA_Term
{
    /// <summary>The panels of the cabinet setup page (pagecabinetsetup.ShowPanel).</summary>
    public enum CabinetPanel { Status, Keys, Hardware, Scale, Calibration, Statistic }

    /// <summary>The grids of the cabinet setup page's key panel: the key list, or the key replacement (ShowGrid).</summary>
    public enum CabinetGrid { Main, KeyReplace }
}
