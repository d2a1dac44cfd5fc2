using System.ComponentModel;

namespace EVLELOR
{
    /// <summary>Where a key or box of the logged-in code is now, as GARROLIA_AccessCode.LoadStatusKeysBoxes last read it.</summary>
    public partial class GARROLIA_Resource
    {
        private GARROLIA_InStock inStock = GARROLIA_InStock.No;

        /// <summary>
        /// The state of the resource (OWNER_RES_STATE.STATE): Yes = in the cabinet, No = out (for a box: its place is empty),
        /// OtherCabinet, DropSafe, KeyInBox.
        /// </summary>
        public GARROLIA_InStock InStock
        {
            get { return inStock; }
            set
            {
                if (inStock != value)
                {
                    inStock = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(InStock)));
                }
            }
        }
    }
}
