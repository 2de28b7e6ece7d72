namespace NorbeZa.Clinic
{
    /// <summary>
    /// Вид отложенного действия (AsyncExecutionQueue.cs)
    /// </summary>
    internal enum DeferredActionType
    {
        None,
        CreateReceptionRecord,
        CreateReceptionDocument
    }
}
