namespace Flowgorithm
{
    /// <summary>
    /// Run state shared by every window through GUI.CurrentState. Stopped is the start value.
    /// </summary>
    public enum ExecuteState
    {
        Stopped,
        Running,
        Step,
        Paused,
        BreakPoint,
        Ready
    }
}
