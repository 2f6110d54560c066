namespace AutoMate
{
    /// <summary>
    /// Condition.MessageTypes: 0 every message type, 1 only the types listed in MessageTypeIds.
    /// </summary>
    public enum MessageTypes
    {
        mrMessageTypes = 1
    }
}
