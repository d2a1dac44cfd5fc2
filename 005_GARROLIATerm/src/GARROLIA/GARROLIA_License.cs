/*
 * Mirrors a 16-bit feature word, vParam5, as ten boolean flags on bits 0 to 9. Assigning vParam5,
 * or constructing an instance, unpacks the word into the flags through ExtractvParam5, and setting
 * any flag repacks all ten flags into vParam5 through GeneratevParam5.
 */
using System;

namespace GARROLIA
{
    public class GARROLIA_License
    {
        private ushort _vParam5;
        private ushort _vParam6;

        private bool _btSync;
        private bool _btConfigChange;
        private bool _btInterface;
        private bool _btWebUI;
        private bool _btUpgrade;
        private bool _btVoiceFeedBack;
        private bool _btEmailAlert;
        private bool _btFleetMgmt;
        private bool _btCamera;
        private bool _btRemoteOpening;


        /// <summary>
        /// The first five getters return the inverse of the stored bit while their setters store
        /// the value as given: after vParam5 = 1, btSync reads false, and assigning btSync = true
        /// sets bit 0; the other five flags read their bits directly.
        /// </summary>
        public bool btSync { get { return !_btSync; } set { _btSync = value; GeneratevParam5(); } }
        public bool btConfigChange { get { return !_btConfigChange; } set { _btConfigChange = value; GeneratevParam5(); } }
        public bool btInterface { get { return !_btInterface; } set { _btInterface = value; GeneratevParam5(); } }
        public bool btWebUI { get { return !_btWebUI; } set { _btWebUI = value; GeneratevParam5(); } }
        public bool btUpgrade { get { return !_btUpgrade; } set { _btUpgrade = value; GeneratevParam5(); } }
        public bool btVoiceFeedBack { get { return _btVoiceFeedBack; } set { _btVoiceFeedBack = value; GeneratevParam5(); } }
        public bool btEmailAlert { get { return _btEmailAlert; } set { _btEmailAlert = value; GeneratevParam5(); } }
        public bool btFleetMgmt { get { return _btFleetMgmt; } set { _btFleetMgmt = value; GeneratevParam5(); } }
        public bool btCamera { get { return _btCamera; } set { _btCamera = value; GeneratevParam5(); } }
        public bool btRemoteOpening { get { return _btRemoteOpening; } set { _btRemoteOpening = value; GeneratevParam5(); } }

        /// <summary>
        /// Assigning vParam5 refreshes every flag from its bits; for example, 9 sets the stored
        /// bits 0 and 3, behind btSync and btWebUI.
        /// </summary>
        public ushort vParam5 { get { return _vParam5; } set { _vParam5 = value; ExtractvParam5(); } }
        public ushort vParam6 { get { return _vParam6; } set { _vParam6 = value; ExtractvParam6(); } }
        
        /// <summary>
        /// All stored bits start cleared, so because of the inverted getters, btSync through
        /// btUpgrade read true on a default instance.
        /// </summary>
        public GARROLIA_License()
        {
            _vParam5 = 0;
            ExtractvParam5();
            _vParam6 = 0;
            ExtractvParam6();
        }

        public GARROLIA_License(ushort vParam5, ushort vParam6)
        {

            _vParam5 = vParam5;
            ExtractvParam5();
            _vParam6 = vParam6;
            ExtractvParam6();
        }

        /// <summary>
        /// Bit n is tested by masking with 2 to the power n, and any nonzero result is true; bits
        /// above 9 are not read.
        /// </summary>
        private void ExtractvParam5()
        {
            _btSync = Convert.ToBoolean(_vParam5 & (ushort)Math.Pow(2, 0));
            _btConfigChange = Convert.ToBoolean(_vParam5 & (ushort)Math.Pow(2, 1));
            _btInterface = Convert.ToBoolean(_vParam5 & (ushort)Math.Pow(2, 2));
            _btWebUI = Convert.ToBoolean(_vParam5 & (ushort)Math.Pow(2, 3));
            _btUpgrade = Convert.ToBoolean(_vParam5 & (ushort)Math.Pow(2, 4));
            _btVoiceFeedBack = Convert.ToBoolean(_vParam5 & (ushort)Math.Pow(2, 5));
            _btEmailAlert = Convert.ToBoolean(_vParam5 & (ushort)Math.Pow(2, 6));
            _btFleetMgmt = Convert.ToBoolean(_vParam5 & (ushort)Math.Pow(2, 7));
            _btCamera = Convert.ToBoolean(_vParam5 & (ushort)Math.Pow(2, 8));
            _btRemoteOpening = Convert.ToBoolean(_vParam5 & (ushort)Math.Pow(2, 9));
        }

        private void ExtractvParam6()
        {
        }

        /// <summary>
        /// Rebuilds vParam5 from zero out of the ten flags, so any flag setter drops bits above 9
        /// that a direct vParam5 assignment put there; btCamera set alone gives 256.
        /// </summary>
        private void GeneratevParam5()
        {
            _vParam5 = 0;

            if (_btSync) { _vParam5 = (ushort)(_vParam5 | (ushort)Math.Pow(2, 0)); }
            if (_btConfigChange) { _vParam5 = (ushort)(_vParam5 | (ushort)Math.Pow(2, 1)); }
            if (_btInterface) { _vParam5 = (ushort)(_vParam5 | (ushort)Math.Pow(2, 2)); }
            if (_btWebUI) { _vParam5 = (ushort)(_vParam5 | (ushort)Math.Pow(2, 3)); }
            if (_btUpgrade) { _vParam5 = (ushort)(_vParam5 | (ushort)Math.Pow(2, 4)); }
            if (_btVoiceFeedBack) { _vParam5 = (ushort)(_vParam5 | (ushort)Math.Pow(2, 5)); }
            if (_btEmailAlert) { _vParam5 = (ushort)(_vParam5 | (ushort)Math.Pow(2, 6)); }
            if (_btFleetMgmt) { _vParam5 = (ushort)(_vParam5 | (ushort)Math.Pow(2, 7)); }
            if (_btCamera) { _vParam5 = (ushort)(_vParam5 | (ushort)Math.Pow(2, 8)); }
            if (_btRemoteOpening) { _vParam5 = (ushort)(_vParam5 | (ushort)Math.Pow(2, 9)); }
        }

        private void GeneratevParam6()
        {
            _vParam6 = 0;
        }
        
    }
}
