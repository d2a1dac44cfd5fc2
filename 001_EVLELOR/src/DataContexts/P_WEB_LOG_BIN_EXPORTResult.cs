using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVLELOR.DataContexts {
    public class P_WEB_LOG_BIN_EXPORTResult {
        #region Member attributes
        private string _XMLResult;
        #endregion
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XMLResult", DbType="NVarChar(MAX)")]
        public string XMLResult {
            get {
                return this._XMLResult;
            }
            set {
                if ((this._XMLResult != value)) {
                    this._XMLResult = value;
                }
            }
        }

        #region Constructor decl.
        public P_WEB_LOG_BIN_EXPORTResult()
        {
        }
        #endregion
    }
}
