namespace belviVel.Domain.Enums
{
    /// <summary>
    /// None is 0: the status an unfinished session holds in a result file.
    /// </summary>
    public enum CompletionStatus
    {
        None = 0,
    }
}
