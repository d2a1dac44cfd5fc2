/*
 * Holds one weekly schedule entry and tells bound listeners about each field change, raising
 * PropertyChanged only when a setter receives a value that differs from the stored one. An entry
 * can be made three ways: with defaults, from explicit values, or from a LINQ to SQL
 * stored-procedure result row whose nullable columns go through CU.GetValue with a default. Save
 * sends every field through DAL.P_TBL_TIME_STRUCT_ADDMOD, together with the saving user's GID and
 * OID. GARROLIA_TStruct_Time splits a time of day into hour, minute and second and rebuilds it as a
 * DateTime.
 */
using System.ComponentModel;
using System;
using EVLELOR.DataContexts;

namespace EVLELOR
{
    public class GARROLIA_TimeStruct : INotifyPropertyChanged
    {
        #region Property

        private int _GID;
        public int GID
        {
            get { return _GID; }
            // Assigning the value already stored raises no event, and every setter in this region
            // follows the same pattern.
            set { if (_GID != value) { _GID = value; OnPropertyChanged("GID"); } }
        }

        private int _TSID;
        public int TSID
        {
            get { return _TSID; }
            set { if (_TSID != value) { _TSID = value; OnPropertyChanged("TSID"); } }
        }

        private int _GID_TID;
        public int GID_TID
        {
            get { return _GID_TID; }
            set { if (_GID_TID != value) { _GID_TID = value; OnPropertyChanged("GID_TID"); } }
        }

        private int _TID;
        public int TID
        {
            get { return _TID; }
            set { if (_TID != value) { _TID = value; OnPropertyChanged("TID"); } }
        }

        private int _Priority;
        public int Priority
        {
            get { return _Priority; }
            set { if (_Priority != value) { _Priority = value; OnPropertyChanged("Priority"); } }
        }

        /// <summary>
        /// The != check compares enum values, so assigning the same action again raises nothing.
        /// </summary>
        private GARROLIA_TStruct_Action _Action;
        public GARROLIA_TStruct_Action Action
        {
            get { return _Action; }
            set { if (_Action != value) { _Action = value; OnPropertyChanged("Action"); } }
        }

        private string _TYPE = "";
        public string TYPE
        {
            get { return _TYPE; }
            set { if (_TYPE != value) { _TYPE = value; OnPropertyChanged("TYPE"); } }
        }

        private int _Day;
        public int Day
        {
            get { return _Day; }
            set { if (_Day != value) { _Day = value; OnPropertyChanged("Day"); } }
        }

        private DateTime _StartTime = MinDate;
        public DateTime StartTime
        {
            get { return _StartTime; }
            set { if (_StartTime != value) { _StartTime = value; OnPropertyChanged("StartTime"); } }
        }

        private DateTime _EndTime = MinDate;
        public DateTime EndTime
        {
            get { return _EndTime; }
            set { if (_EndTime != value) { _EndTime = value; OnPropertyChanged("EndTime"); } }
        }
        /// <summary>
        /// These are static and are set before any instance exists, so the field initializers above
        /// and below can use them as defaults.
        /// </summary>
        public static DateTime MinDate = Convert.ToDateTime("1900.01.01");
        public static DateTime MaxDate = Convert.ToDateTime("3000.12.31");

        private int _Frequency;
        public int Frequency
        {
            get { return _Frequency; }
            set { if (_Frequency != value) { _Frequency = value; OnPropertyChanged("Frequency"); } }
        }

        /// <summary>
        /// StartDate and EndDate start as MinDate and MaxDate, an open validity range, but the
        /// parameterless constructor replaces both.
        /// </summary>
        private DateTime? _StartDate = MinDate;
        public DateTime? StartDate
        {
            get { return _StartDate; }
            set { if (_StartDate != value) { _StartDate = value; OnPropertyChanged("StartDate"); } }
        }

        private DateTime? _EndDate = MaxDate;
        public DateTime? EndDate
        {
            get { return _EndDate; }
            set { if (_EndDate != value) { _EndDate = value; OnPropertyChanged("EndDate"); } }
        }

        private string _DelStat = "A";
        public string DelStat
        {
            get { return _DelStat; }
            set { if (_DelStat != value) { _DelStat = value; OnPropertyChanged("DelStat"); } }
        }
        #endregion

        /// <summary>
        /// No handler can be attached yet, so these setter calls raise no events. StartDate and
        /// EndDate become DateTime.MinValue and DateTime.MaxValue, not MinDate and MaxDate.
        /// </summary>
        public GARROLIA_TimeStruct()
        {
            GID = GS.SYSGID;
            TSID = -1;
            GID_TID = GS.SYSGID;
            TID = -1;
            Priority = 0;
            Action = GARROLIA_TStruct_Action.Enabled;
            Day = 0;
            Frequency = 0;
            StartDate = DateTime.MinValue;
            EndDate = DateTime.MaxValue;
            DelStat = "A";
        }
        /// <summary>
        /// Parameter names hide the properties, so this. is required on each assignment, and each
        /// one goes through its setter.
        /// </summary>
        public GARROLIA_TimeStruct(int GID, int TSID, int GID_TID, int TID, int Priority, GARROLIA_TStruct_Action Action, string TYPE, int Day, DateTime StartTime, DateTime EndTime, int Frequency, DateTime? StartDate, DateTime? EndDate, string DelStat)
        {
            this.GID = GID;
            this.TSID = TSID;
            this.GID_TID = GID_TID;
            this.TID = TID;
            this.Priority = Priority;
            this.Action = Action;
            this.TYPE = TYPE;
            this.Day = Day;
            this.StartTime = StartTime;
            this.EndTime = EndTime;
            this.Frequency = Frequency;
            this.StartDate = StartDate;
            this.EndDate = EndDate;
            this.DelStat = DelStat;
        }
        /// <summary>
        /// START_DATE, END_DATE, TYPE and DEL_STAT are copied without a default, so a null in the
        /// row reaches this entry unchanged.
        /// </summary>
        public GARROLIA_TimeStruct(P_TRM_TIME_STRUCT_GETALL_FOR_TRESTResult TStruct)
        {
            GID = TStruct.GID;
            TSID = TStruct.TSID;
            GID_TID = CU.GetValue(TStruct.GID_TID, 0);
            TID = CU.GetValue(TStruct.TID, 0);
            Priority = CU.GetValue(TStruct.PRIORITY, 0);
            // The cast accepts any int, so a number with no matching GARROLIA_TStruct_Action member is
            // kept as it is.
            Action = (GARROLIA_TStruct_Action)CU.GetValue(TStruct.ACTION, 0);
            TYPE = TStruct.TYPE;
            Day = CU.GetValue(TStruct.DAY, 0);
            StartTime = CU.GetValue(TStruct.START_TIME, MinDate);
            EndTime = CU.GetValue(TStruct.END_TIME, MinDate);
            Frequency = CU.GetValue(TStruct.FREQUENCY, 0);
            StartDate = TStruct.START_DATE;
            EndDate = TStruct.END_DATE;
            DelStat = TStruct.DEL_STAT;
        }




        #region INotifyPropertyChanged 멤버

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The null check skips raising the event when no listener is attached.
        /// </summary>
        public void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }
        public void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion


        /// <summary>
        /// The (DateTime) casts throw InvalidOperationException when StartDate or EndDate is null,
        /// so both must hold values before Save. Action is sent as its int value, and user must not
        /// be null.
        /// </summary>
        public void Save(GARROLIA_User user)
        {
            DAL.P_TBL_TIME_STRUCT_ADDMOD(GID, TSID, GID_TID, TID, Priority, (int)Action, TYPE, Day, StartTime, EndTime, Frequency, (DateTime)StartDate, (DateTime)EndDate, user.GID, user.OID, DelStat);
        }
    }

    /// <summary>
    /// Unlike GARROLIA_TimeStruct, these setters raise no change events.
    /// </summary>
    public class GARROLIA_TStruct_Time
    {
        public GARROLIA_TStruct_Time()
        { }

        /// <summary>
        /// A null date leaves Hour, Minute and Second at 0.
        /// </summary>
        public GARROLIA_TStruct_Time(Nullable<DateTime> date)
        {
            if (date.HasValue)
            {
                Hour = date.Value.Hour;
                Minute = date.Value.Minute;
                Second = date.Value.Second;
            }
        }

        public GARROLIA_TStruct_Time(int Hour, int Minute, int Second)
        {
            this.Hour = Hour;
            this.Minute = Minute;
            this.Second = Second;
        }


        private int _Hour;
        public int Hour
        {
            get { return _Hour; }
            set { if (_Hour != value) { _Hour = value; } }
        }

        private int _Minute;
        public int Minute
        {
            get { return _Minute; }
            set { if (_Minute != value) { _Minute = value; } }
        }

        private int _Second;
        public int Second
        {
            get { return _Second; }
            set { if (_Second != value) { _Second = value; } }
        }


        /// <summary>
        /// The result always falls on the date of DateTime.MinValue. Out-of-range parts carry over:
        /// Hour 25 gives the second day at 01:00. A negative part moves before MinValue and throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public DateTime GetDateTime()
        {
            DateTime dt = DateTime.MinValue;
            dt = dt.AddHours(Hour);
            dt = dt.AddMinutes(Minute);
            dt = dt.AddSeconds(Second);
            return dt;
        }
    }

}
