namespace Define
{
    /// <summary>
    /// Positions in a report record, which starts with its 6-digit order and then the 2-digit
    /// period.
    /// </summary>
    public enum eTASKDATA
    {
        ORDER = 0,
    }
}
