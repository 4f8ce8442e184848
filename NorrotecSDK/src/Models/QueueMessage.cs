namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Representation of Message in QueueMessages table.
    /// This is for passing a message from one endpoint to another.
    /// </summary>
    public class QueueMessage : QueueMessageInfo
    {
        // Default constructor
        public QueueMessage()
        {
        }

    }
}
