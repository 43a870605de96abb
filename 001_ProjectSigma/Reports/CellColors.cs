namespace ObroBex.Reports
{
    /// <summary>The warning levels of Task.Smily that colour a delayed task's border.</summary>
    static class CellColors
    {
        internal const int MinorWarning = 1;
        internal const int Warning = 2;
        internal const int Alert = 3;
    }
}
