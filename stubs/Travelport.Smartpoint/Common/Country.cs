// Stand-in for the Smartpoint terminal host SDK: only the members that DraviLio calls; the host
// state is plain data that whoever plays the host fills in.
namespace Travelport.Smartpoint.Common
{
    /// <summary>
    /// A country, by its two-letter ISO code.
    /// </summary>
    public class Country
    {
        public string IsoCodeAlpha2 { get; set; }
    }
}
