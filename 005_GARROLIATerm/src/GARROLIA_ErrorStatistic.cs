/*
 * Holds the terminal's error, warning and power-failure status as bindable properties for WPF
 * views. Each setter raises change notices for its own value and for the flags and Visibility
 * values derived from it, so bound controls update together. CheckWarnings and CheckPower query
 * the data layer and push the results into these properties. They log and swallow any exception,
 * so a failed query leaves the last values in place. One shared instance is kept in App.ErrorStat.
 */
using EVLELOR;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace GARROLIA_Term
{
    public class GARROLIA_ErrorStatistic : System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Starts false, so the power-failure indicator stays collapsed until CheckPower reads a
        /// nonzero state.
        /// </summary>
        private bool _PowerFailure = false;
        public bool PowerFailure
        {
            get
            {
                return _PowerFailure;
            }
            set
            {
                // Setting the current value again raises nothing. PowerFailureVisibility has no
                // backing field and is computed from this flag, so it must be announced here too
                // or bound controls would keep the old visibility.
                if (_PowerFailure != value)
                {
                    _PowerFailure = value;
                    this.OnPropertyChanged("PowerFailure");
                    this.OnPropertyChanged("PowerFailureVisibility");
                }
            }
        }

        /// <summary>
        /// Collapsed rather than Hidden, so the indicator takes no layout space while there is no
        /// power failure.
        /// </summary>
        public Visibility PowerFailureVisibility
        {
            get
            {
                if (this.PowerFailure == true)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        private int _ErrorCnt = 0;
        public int ErrorCnt
        {
            get
            {
                return _ErrorCnt;
            }
            set
            {
                // An unchanged count raises nothing. A change also announces HasErrors and
                // ErrorVisibility, because both are computed from ErrorCnt and have no
                // notifications of their own.
                if (this._ErrorCnt != value)
                {
                    this._ErrorCnt = value;
                    this.OnPropertyChanged("ErrorCnt");
                    this.OnPropertyChanged("HasErrors");
                    this.OnPropertyChanged("ErrorVisibility");
                }
            }
        }

        public bool HasErrors
        {
            get
            {
                if (this.ErrorCnt > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public Visibility ErrorVisibility
        {
            get
            {
                // For example, ErrorCnt 3 gives Visible, while 0 or any negative count gives
                // Collapsed.
                if (this.ErrorCnt > 0)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        private int _WarningCnt = 0;
        public int WarningCnt
        {
            get
            {
                return _WarningCnt;
            }
            set
            {
                // Follows the same rule as ErrorCnt: notices go out only on a real change, and
                // they cover the derived HasWarnings and WarningVisibility as well.
                if (this._WarningCnt != value)
                {
                    this._WarningCnt = value;
                    this.OnPropertyChanged("WarningCnt");
                    this.OnPropertyChanged("HasWarnings");
                    this.OnPropertyChanged("WarningVisibility");
                }
            }
        }

        public bool HasWarnings
        {
            get
            {
                if (this.WarningCnt > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public Visibility WarningVisibility
        {
            get
            {
                if (this.WarningCnt > 0)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        public void CheckWarnings()
        {
            try
            {
                // The warning count becomes the number of rows returned. It is written to the
                // shared App.ErrorStat instance, and if the call throws, the previous count is
                // kept.
                List<EVLELOR.DataContexts.P_TRM_GET_WARNINGSResult> warnings = DAL.P_TRM_GET_WARNINGS();
                App.ErrorStat.WarningCnt = warnings.Count;
            }
            catch (Exception ex)
            {
                GalveLor.TraceLog.Log.Error("GetWarningNumber - " + ex.Message);
            }
        }

        public void CheckPower()
        {

            try
            {
                // Only the first returned row is used. If no row comes back, PowerFailure keeps
                // its previous value.
                EVLELOR.DataContexts.P_TBL_ALLDEVSTS_GETResult dev = DAL.P_TBL_ALLDEVSTS_GET(GS.SYSGID, 0, 0, 1, 201).FirstOrDefault();
                if (dev != null)
                {
                    // STATE 0 clears the flag, and any other value, such as 1 or -1, sets it.
                    if (dev.STATE == 0)
                    {
                        this.PowerFailure = false;
                    }
                    else
                    {
                        this.PowerFailure = true;
                    }
                }
            }
            catch (Exception ex)
            {
                GalveLor.TraceLog.Log.Error("CheckPower Msg: " + ex.Message);
            }

            
        }

        public void CheckErrors()
        {
            EVLELOR.DAL.P_TRM_GET_ERRORS();
        }



        /// <summary>
        /// Raises the event with the given name as passed. Nothing happens when no handler is
        /// attached.
        /// </summary>
        public void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
