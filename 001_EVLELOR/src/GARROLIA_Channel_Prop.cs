/*
 * Plain data holder for one channel entry identified by the DCT and BIT pair, with a STATE code, a
 * DATA string, two optional timestamps and a DEL_STAT marker.
 */
namespace EVLELOR
{
    public class GARROLIA_Channel_Prop
    {
        public int DCT { get; set; }
        public int BIT { get; set; }

        public int STATE { get; set; }

        public System.Nullable<System.DateTime> DATE_K { get; set; }

        public System.Nullable<System.DateTime> DATE_E { get; set; }

        public string DATA { get; set; }

        public string DEL_STAT { get; set; }

        public GARROLIA_Channel_Prop()
        {
            
        }

        public GARROLIA_Channel_Prop(int DCT, int BIT)
        {
            this.DCT = DCT;
            this.BIT = BIT;
        }

        /// <summary>
        /// Only DATE_K, DATE_E and DEL_STAT stay unset here, so they remain null until assigned.
        /// </summary>
        public GARROLIA_Channel_Prop(int DCT, int BIT, int STATE, string DATA)
        {
            this.DCT = DCT;
            this.BIT = BIT;
            this.STATE = STATE;
            this.DATA = DATA;
        }

    }
}
