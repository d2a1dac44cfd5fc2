using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using EVLELOR;

namespace GARROLIA_Term.Controls
{
    /// <summary>What changed when a pager raises OnPagerChanged.</summary>
    public class PagerArgs : EventArgs
    {
        /// <summary>True when the filter text or option changed (the list is read again from its first page).</summary>
        public bool FilterChanged { get; set; }
    }

    /// <summary>
    /// The pager of the terminal's lists: first/previous/next/last page, the page of pages, the number of items, a
    /// filter text typed on the terminal's keyboard and, when the page gives options, a filter option. The page
    /// sets TotalRowCnt after reading a page; the pager raises OnPagerChanged when the user moves or filters.
    /// AutoHide hides it while everything fits on one page and no filter is set.
    /// </summary>
    public partial class Pager : UserControl
    {
        public delegate void OnPagerChangedHandler(Pager sender, PagerArgs args);
        public delegate void OnFilterHandler();

        public event OnPagerChangedHandler OnPagerChanged;
        public event OnFilterHandler OnFilterBegin;
        public event OnFilterHandler OnFilterEnd;

        private int actPage = 1;
        private int totalRowCnt = 0;
        private int rowCnt = 10;
        private bool autoHide = false;
        private string itemsName = "";
        private List<ISelectable> filterOptionList;

        public int FilterAutoLogoutTime { get; set; }
        public ItemSelectionMode FilterOptionSelectMode { get; set; } = ItemSelectionMode.One;

        public Pager()
        {
            InitializeComponent();
            FilterAutoLogoutTime = GS.OperLogoutTime;
            Refresh();
        }

        public int ActPage
        {
            get { return actPage; }
            set { actPage = Math.Max(1, value); Refresh(); }
        }

        public int TotalRowCnt
        {
            get { return totalRowCnt; }
            set { totalRowCnt = Math.Max(0, value); if (actPage > PageCnt) actPage = PageCnt; Refresh(); }
        }

        /// <summary>Rows on one page.</summary>
        public int RowCnt
        {
            get { return rowCnt; }
            set { rowCnt = Math.Max(1, value); Refresh(); }
        }

        public int PageCnt
        {
            get { return Math.Max(1, (totalRowCnt + rowCnt - 1) / rowCnt); }
        }

        public string Filter
        {
            get { return tbFilter.Text; }
            set { tbFilter.Text = value ?? ""; Refresh(); }
        }

        public bool AutoHide
        {
            get { return autoHide; }
            set { autoHide = value; Refresh(); }
        }

        public string ItemsName
        {
            get { return itemsName; }
            set { itemsName = value ?? ""; Refresh(); }
        }

        public List<ISelectable> FilterOptionList
        {
            get { return filterOptionList; }
            set
            {
                filterOptionList = value;
                btnFilterOption.Visibility = value != null && value.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
                Refresh();
            }
        }

        private void Refresh()
        {
            tbPage.Text = actPage + " / " + PageCnt;
            tbItems.Text = (itemsName == "" ? "" : itemsName + ": ") + totalRowCnt;
            btnFirst.IsEnabled = btnPrev.IsEnabled = actPage > 1;
            btnNext.IsEnabled = btnLast.IsEnabled = actPage < PageCnt;
            ISelectable option = filterOptionList == null ? null : CU.GetSelectedItem(filterOptionList);
            btnFilterOption.Content = option == null ? "..." : option.Name;
            if (autoHide)
                Visibility = PageCnt > 1 || tbFilter.Text != "" || (filterOptionList != null && filterOptionList.Count > 0) ? Visibility.Visible : Visibility.Collapsed;
        }

        private void GoTo(int page)
        {
            page = Math.Min(Math.Max(1, page), PageCnt);
            if (page == actPage) return;
            actPage = page;
            Refresh();
            frmMain.PlayEffect(SND_Effect_Name.Button);
            OnPagerChanged?.Invoke(this, new PagerArgs { FilterChanged = false });
        }

        private void btnFirst_Click(object sender, RoutedEventArgs e) { GoTo(1); }
        private void btnPrev_Click(object sender, RoutedEventArgs e) { GoTo(actPage - 1); }
        private void btnNext_Click(object sender, RoutedEventArgs e) { GoTo(actPage + 1); }
        private void btnLast_Click(object sender, RoutedEventArgs e) { GoTo(PageCnt); }

        private void FilterChanged()
        {
            actPage = 1;
            Refresh();
            OnPagerChanged?.Invoke(this, new PagerArgs { FilterChanged = true });
        }

        private void tbFilter_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            OnFilterBegin?.Invoke();
            InputData data = new InputData(App.GlbStr.Filter, tbFilter.Text, tbFilter.Text, "", "", InputDataType.tString, "", false);
            frmMain.GetData(ref data, FilterAutoLogoutTime);
            OnFilterEnd?.Invoke();
            string text = data.Value ?? "";
            if (text != tbFilter.Text)
            {
                tbFilter.Text = text;
                FilterChanged();
            }
        }

        private void btnFilterOption_Click(object sender, RoutedEventArgs e)
        {
            if (filterOptionList == null || filterOptionList.Count == 0) return;
            ISelectable before = CU.GetSelectedItem(filterOptionList);
            OnFilterBegin?.Invoke();
            frmMain.SelectItem2(App.GlbStr.Filter, filterOptionList, FilterOptionSelectMode);
            OnFilterEnd?.Invoke();
            if (!ReferenceEquals(before, CU.GetSelectedItem(filterOptionList))) FilterChanged();
        }
    }
}
