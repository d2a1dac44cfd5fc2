/*
 * Maps each column of a stored procedure's result set to a nullable private field through LINQ to
 * SQL Column attributes, so the data context can build one object per returned row. Only Selected,
 * which has no Column attribute and is never filled from the query, raises PropertyChanged. The
 * mapped setters assign silently when the value differs. Bound screens therefore see selection
 * changes but not edits to the mapped values.
 */
using System.ComponentModel;
using System.Data.Linq.Mapping;

namespace EVLELOR.DataContexts
{
    public class P_TRM_RESOURCES_GETALL_FOR_OWNERResult : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts false for every row read from the query, since no column maps to it.
        /// </summary>
        private bool _Selected;
        public bool Selected
        {
            get => _Selected;
            set
            {
                // Guards against redundant notifications: setting true on a row that is already
                // selected raises nothing.
                if (_Selected != value)
                {
                    _Selected = value;
                    OnPropertyChanged("Selected");
                }
            }
        }

        private int? _R_GID;
        /// <summary>
        /// Storage names the backing field, so LINQ to SQL writes _R_GID directly when reading rows
        /// rather than going through the setter; the same holds for every mapped property below.
        /// </summary>
        [Column(Storage = "_R_GID", DbType = "Int")]
        public int? R_GID
        {
            get => _R_GID;
            set
            {
                // Lifted comparison on int?: null against 5 differs and is assigned, while null
                // against null is equal and skipped.
                if (_R_GID != value)
                {
                    _R_GID = value;
                }
            }
        }

        private int? _RID;
        [Column(Storage = "_RID", DbType = "Int")]
        public int? RID
        {
            get => _RID;
            set
            {
                if (_RID != value)
                {
                    _RID = value;
                }
            }
        }

        private int? _RES_TYPE;
        [Column(Storage = "_RES_TYPE", DbType = "Int")]
        public int? RES_TYPE
        {
            get => _RES_TYPE;
            set
            {
                if (_RES_TYPE != value)
                {
                    _RES_TYPE = value;
                }
            }
        }

        private string _RES_NAME;
        [Column(Storage = "_RES_NAME", DbType = "NVarChar(32)")]
        public string RES_NAME
        {
            get => _RES_NAME;
            set
            {
                // String inequality compares contents, so an equal string held in a different
                // instance is not reassigned.
                if (_RES_NAME != value)
                {
                    _RES_NAME = value;
                }
            }
        }

        private string _L_CODE;
        [Column(Storage = "_L_CODE", DbType = "VarChar(128)")]
        public string L_CODE
        {
            get => _L_CODE;
            set
            {
                if (_L_CODE != value)
                {
                    _L_CODE = value;
                }
            }
        }

        private int? _L_BID;
        [Column(Storage = "_L_BID", DbType = "Int")]
        public int? L_BID
        {
            get => _L_BID;
            set
            {
                if (_L_BID != value)
                {
                    _L_BID = value;
                }
            }
        }

        private int? _L_VBA;
        [Column(Storage = "_L_VBA", DbType = "Int")]
        public int? L_VBA
        {
            get => _L_VBA;
            set
            {
                if (_L_VBA != value)
                {
                    _L_VBA = value;
                }
            }
        }

        private int? _L_CHN;
        [Column(Storage = "_L_CHN", DbType = "Int")]
        public int? L_CHN
        {
            get => _L_CHN;
            set
            {
                if (_L_CHN != value)
                {
                    _L_CHN = value;
                }
            }
        }

        private int? _L_DCT;
        [Column(Storage = "_L_DCT", DbType = "Int")]
        public int? L_DCT
        {
            get => _L_DCT;
            set
            {
                if (_L_DCT != value)
                {
                    _L_DCT = value;
                }
            }
        }

        private int? _L_BIT;
        [Column(Storage = "_L_BIT", DbType = "Int")]
        public int? L_BIT
        {
            get => _L_BIT;
            set
            {
                if (_L_BIT != value)
                {
                    _L_BIT = value;
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Public, so outside code can raise a notification for any property name, including mapped
        /// ones whose setters never do.
        /// </summary>
        public void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the event is null, and the call is skipped.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
