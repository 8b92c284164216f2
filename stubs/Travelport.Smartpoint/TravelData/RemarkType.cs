// Stand-in for the Smartpoint terminal host SDK: only the members that DraviLio calls; the host
// state is plain data that whoever plays the host fills in.
namespace Travelport.TravelData
{
    /// <summary>
    /// The kind of a booking remark.
    /// </summary>
    public enum RemarkType
    {
        General
    }
}
