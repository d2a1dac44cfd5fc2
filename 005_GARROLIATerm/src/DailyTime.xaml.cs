/*
 * Edits one day's schedule as a row of checkboxes in pnlCbxs, each covering a half-hour slot,
 * where checked means forbidden and unchecked means allowed. GetForbiddenPeriods and
 * GetAllowedPeriods walk the boxes in order and merge each run of equal state into one Period on
 * the date held in Day, with Action 1 or 0. GetPeriods joins both lists. SetPeriods goes the other
 * way, clearing every box and then setting the slots each period covers.
 */
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System;

namespace GARROLIA_Term
{
    public partial class DailyTime : UserControl
    {
        /// <summary>
        /// The period getters read this as a date; text that does not convert falls back to
        /// MinDateStr, so periods still get a date.
        /// </summary>
        public string Day
        {
            get { return (string)GetValue(DayProperty); }
            set { SetValue(DayProperty, value); }
        }

        public static readonly DependencyProperty DayProperty =
            DependencyProperty.Register("Day", typeof(string), typeof(DailyTime), new PropertyMetadata(""));

        public string StructType
        {
            get { return (string)GetValue(StructTypeProperty); }
            set { SetValue(StructTypeProperty, value); }
        }

        public static readonly DependencyProperty StructTypeProperty =
            DependencyProperty.Register("StructType", typeof(string), typeof(DailyTime), new PropertyMetadata(""));

        string MinDateStr = "1900.01.01";

        public DailyTime()
        {
            InitializeComponent();
            // One box for each half hour of the day, 00:00 to 23:30.
            pnlCbxs.Orientation = Orientation.Horizontal;
            for (int i = 0; i < 48; i++)
                pnlCbxs.Children.Add(new CheckBox() { ToolTip = DateTime.MinValue.AddMinutes(i * 30).ToString("HH:mm") });
        }

        #region Time Handle
        public List<Period> GetPeriods()
        {
            // Forbidden periods come first, then allowed ones; the list is not sorted by start
            // time.
            List<Period> RetVal = GetForbiddenPeriods();
            RetVal.AddRange(GetAllowedPeriods());

            return RetVal;
        }

        public List<Period> GetForbiddenPeriods()
        {
            DateTime DayDT;
            try { DayDT = Convert.ToDateTime(Day); }
            catch (Exception) { DayDT = Convert.ToDateTime(MinDateStr); }

            List<Period> RetVal = new List<Period>();
            Period ActPeriod = null;

            // Only CheckBox children are counted, so slot n starts n*30 minutes after midnight of
            // DayDT.
            int CbxIdx = 0;
            foreach (UIElement Elem in pnlCbxs.Children)
            {
                if (Elem is CheckBox)
                {
                    if ((Elem as CheckBox).IsChecked.Value == true)
                    {
                        if (ActPeriod == null)
                        {
                            ActPeriod = new Period();
                            ActPeriod.Action = 1;
                            ActPeriod.Start = DayDT.AddMinutes(CbxIdx * 30);
                            ActPeriod.End = DayDT.AddMinutes((CbxIdx + 1) * 30);
                            if (CbxIdx == 47)
                            {
                                ActPeriod.End = ActPeriod.End.AddSeconds(-1);
                                RetVal.Add(ActPeriod);
                                ActPeriod = null;
                            }
                        }
                        else
                        {
                            ActPeriod.End = DayDT.AddMinutes((CbxIdx + 1) * 30);
                            // Slot 47 is the last half hour of the day, so an open run is closed
                            // here and its end is pulled back one second to 23:59:59, which keeps
                            // it on the same date.
                            if (CbxIdx == 47)
                            {
                                ActPeriod.End = ActPeriod.End.AddSeconds(-1);
                                RetVal.Add(ActPeriod);
                                ActPeriod = null;
                            }
                        }
                    }
                    else
                    {
                        // Example: boxes 2 to 4 checked and box 5 unchecked give one period from
                        // 01:00 to 02:30, added when box 5 is reached.
                        if (ActPeriod != null)
                        {
                            RetVal.Add(ActPeriod);
                            ActPeriod = null;
                        }
                    }
                    CbxIdx++;
                }
            }

            return RetVal;
        }

        public List<Period> GetAllowedPeriods()
        {
            DateTime DayDT;
            try { DayDT = Convert.ToDateTime(Day); }
            catch (Exception) { DayDT = Convert.ToDateTime(MinDateStr); }

            List<Period> RetVal = new List<Period>();
            Period ActPeriod = null;

            int CbxIdx = 0;
            foreach (UIElement Elem in pnlCbxs.Children)
            {
                if (Elem is CheckBox)
                {
                    // This mirrors GetForbiddenPeriods with the test inverted, so unchecked runs
                    // become periods with Action 0.
                    if ((Elem as CheckBox).IsChecked.Value == false)
                    {
                        if (ActPeriod == null)
                        {
                            ActPeriod = new Period();
                            ActPeriod.Action = 0;
                            ActPeriod.Start = DayDT.AddMinutes(CbxIdx * 30);
                            ActPeriod.End = DayDT.AddMinutes((CbxIdx + 1) * 30);
                            if (CbxIdx == 47)
                            {
                                ActPeriod.End = ActPeriod.End.AddSeconds(-1);
                                RetVal.Add(ActPeriod);
                                ActPeriod = null;
                            }
                        }
                        else
                        {
                            ActPeriod.End = DayDT.AddMinutes((CbxIdx + 1) * 30);
                            if (CbxIdx == 47)
                            {
                                ActPeriod.End = ActPeriod.End.AddSeconds(-1);
                                RetVal.Add(ActPeriod);
                                ActPeriod = null;
                            }
                        }
                    }
                    else
                    {
                        if (ActPeriod != null)
                        {
                            RetVal.Add(ActPeriod);
                            ActPeriod = null;
                        }
                    }
                    CbxIdx++;
                }
            }

            return RetVal;
        }

        public void SetPeriods(List<Period> Periods)
        {
            // Clearing first means that slots no period covers end up unchecked, that is, allowed.
            SetAllCbxs(false);
            foreach (Period Prd in Periods)
            {
                // A start inside a slot rounds up to the next slot: 01:00 gives index 2 and 01:15
                // gives 3.
                int StartIdx = Prd.Start.Hour * 2;
                if (Prd.Start.Minute > 0)
                    StartIdx++;

                // The end index is exclusive and moves up one slot for a minute above 0 and
                // another for a minute above 30. Example: 02:30 gives 4+1=5, so a 01:00 start sets
                // boxes 2 to 4; 23:59:59 gives 46+2=48, which reaches the last box, 47.
                int EndIdx = Prd.End.Hour * 2;
                if (Prd.End.Minute > 0)
                    EndIdx++;
                if (Prd.End.Minute > 30)
                    EndIdx++;

                for (int i = 0; i < pnlCbxs.Children.Count; i++)
                {
                    // Convert.ToBoolean turns a nonzero Action into checked and 0 into unchecked;
                    // a later period overwrites slots set by an earlier one.
                    if (i >= StartIdx && i < EndIdx)
                    {
                        (pnlCbxs.Children[i] as CheckBox).IsChecked = System.Convert.ToBoolean(Prd.Action);
                    }
                }
            }
        }

        private void SetAllCbxs(bool Value)
        {
            foreach (UIElement Prd in pnlCbxs.Children)
            {
                (Prd as CheckBox).IsChecked = Value;
            }
        }
        #endregion
    }
}
