// Stand-in for the Smartpoint terminal host SDK: only the members that DraviLio calls; the host
// state is plain data that whoever plays the host fills in.
namespace Travelport.TravelData
{
    /// <summary>
    /// Whether ending the booking e-mails its addresses.
    /// </summary>
    public enum EndTransactEmailAction
    {
        DontSendThisEmailAddress
    }
}
