namespace FIES.Client.WPF
{
    /// <summary>A message of the conversation that carries data (a file, such as an image) rather than text.</summary>
    public class DataMessage : Message
    {
    }
}
