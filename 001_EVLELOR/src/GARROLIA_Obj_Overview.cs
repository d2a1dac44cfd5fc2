/*
 * Describes one object with a type, GID, ID, NAME, a deletion marker and a list of property
 * descriptions. It also tracks whether any identifying value has been set. IsNull starts true and
 * is cleared only when GID, ID or NAME is changed to a different value. Setting ObjType or
 * DEL_STAT leaves it untouched.
 */
using System.Collections.Generic;

namespace EVLELOR
{
    public class GARROLIA_Obj_Overview
    {
        #region Setter / Getter

        /// <summary>
        /// Because setters skip equal values, assigning GID = 0 or NAME = "" on a fresh instance
        /// leaves IsNull true. Those values already match the defaults.
        /// </summary>
        private bool _IsNull = true;
        private GARROLIA_Object_Type _ObjType;
        public GARROLIA_Object_Type ObjType
        {
            get { return _ObjType; }
            set
            {
                if (_ObjType != value)
                    _ObjType = value;
            }
        }

        public bool IsNull
        {
            get { return _IsNull; }
            set
            {
                if (_IsNull != value)
                    _IsNull = value;
            }
        }

        private int _GID;
        public int GID
        {
            get { return _GID; }
            set
            {
                if (_GID != value)
                {
                    _GID = value;
                    // Clearing the flag is one-way here. Only an explicit IsNull = true can set it
                    // again.
                    _IsNull = false;
                }
            }
        }

        private int _ID;
        public int ID
        {
            get { return _ID; }
            set
            {
                if (_ID != value)
                {
                    _ID = value;
                    _IsNull = false;
                }
            }
        }

        private string _NAME = "";
        public string NAME
        {
            get { return _NAME; }
            set
            {
                if (_NAME != value)
                {
                    _NAME = value;
                    _IsNull = false;
                }
            }
        }

        /// <summary>
        /// Defaults to "A", whereas DEL_STAT in GARROLIA_Channel_Prop starts null.
        /// </summary>
        private string _DEL_STAT = "A";
        public string DEL_STAT
        {
            get { return _DEL_STAT; }
            set
            {
                if (_DEL_STAT != value)
                    _DEL_STAT = value;
            }
        }

        public List<GARROLIA_Prop_Desc> Props { get; set; }

        #endregion
        #region Konstruktor
        public GARROLIA_Obj_Overview()
        {
            // Props begins empty rather than null, so callers can add to it at once unless they
            // replace it.
            Props = new List<GARROLIA_Prop_Desc>();
        }
        #endregion
    }
}
