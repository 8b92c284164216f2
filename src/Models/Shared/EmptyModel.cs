namespace DraviLio.Models.Shared
{
    /// <summary>
    /// The body of a call that sends no data.
    /// </summary>
    public class EmptyModel
    {
    }
}
