namespace Define
{
    /// <summary>
    /// Field widths in a report record.
    /// </summary>
    public enum eSIZE
    {
        TASKORDER = 6,
    }
}
