namespace Flowgorithm
{
    /// <summary>
    /// Pace of a run. Full runs without delay; the others wait between steps (EditorForm's
    /// SpeedDelay constants).
    /// </summary>
    public enum ExecuteSpeed
    {
        Full,
        Fast,
        Medium,
        Slow
    }
}
