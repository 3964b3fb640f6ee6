namespace Define
{
    /// <summary>
    /// Columns of the scale grid: IP, Port, Model, Version.
    /// </summary>
    public enum eDGSCALEINFO_COL
    {
        IP      = 0,
        VERSION = 3,
    }
}
