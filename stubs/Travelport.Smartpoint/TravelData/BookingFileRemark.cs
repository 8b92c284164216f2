// Stand-in for the Smartpoint terminal host SDK: only the members that DraviLio calls; the host
// state is plain data that whoever plays the host fills in.
namespace Travelport.TravelData
{
    /// <summary>
    /// A remark line of the booking.
    /// </summary>
    public class BookingFileRemark
    {
        public BookingFileRemark(string text)
        {
            Text = text;
        }

        public string Text { get; }

        public RemarkType RemarkType { get; set; }
    }
}
