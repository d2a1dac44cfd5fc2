/*
 * Shows a full-screen modal dialog that lets an operator pick from a list of selectable items,
 * given either as ISelectable objects or as plain strings wrapped in SelectStringItem. Each
 * SelectItem overload copies the input into Items and binds it to the list box. It then blocks in
 * ShowDialog and, on OK, reads the choice through CU.GetSelectedItem. Checkbox clicks enforce the
 * selection mode by clearing or setting Selected flags on the shared Items. An inactivity
 * countdown on frmMain's one-second event cancels the dialog, pointer activity restarts it, and
 * Window_Closing detaches it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using EVLELOR;

namespace GARROLIA_Term {
	public partial class frmInputItemSelect : Window {
		/// <summary>
		/// Seconds left before the dialog cancels itself.
		/// </summary>
		int LogoutCnt = 0;
		ItemSelectionMode SelectionMode = ItemSelectionMode.One;
		IEnumerable<ISelectable> Items;
		/// <summary>
		/// Positions of items that were selected on entry to the generic SelectItem, used to
		/// restore their flags when the dialog is cancelled.
		/// </summary>
		List<int> OriSelectedItemsIndexes = new List<int>();

		public frmInputItemSelect() {
			InitializeComponent();
			Height = GlobalSettings.ScrHeight;
			Width = GlobalSettings.ScrWidth;
			LogoutCnt = GS.OperLogoutTime;
			// Window_Closing removes this handler, so a closed dialog stops counting.
			frmMain._OnTimerOneSecEvent += OnTimerOneSecEvent;
			frmMain.HideMouse();
		}

		void OnTimerOneSecEvent() {
			LogoutCnt--;
			// With OperLogoutTime at 30, thirty ticks without mouse activity bring the count to 0
			// and cancel; a value of 0 or less cancels on the first tick.
			if (LogoutCnt <= 0) {
				Cancel();
			}
		}

		private void Window_PreviewMouseDown(object sender, MouseButtonEventArgs e) {
			ResetLogoutCnt();
		}

		private void Window_PreviewMouseMove(object sender, MouseEventArgs e) {
			ResetLogoutCnt();
		}

		private void Window_Closing(object sender, CancelEventArgs e) {
			frmMain._OnTimerOneSecEvent -= OnTimerOneSecEvent;
		}

		private void ResetLogoutCnt() {
			frmMain.TickCnt = 0;
			LogoutCnt = GS.OperLogoutTime;
		}

		private void btnOk_Click(object sender, RoutedEventArgs e) {
			DialogResult = true;
		}

		private void btnCancel_Click(object sender, RoutedEventArgs e) {
			Cancel();
		}

		private void Cancel() {
			// Setting DialogResult closes a window opened with ShowDialog and makes ShowDialog
			// return.
			DialogResult = false;
		}

		private void UnSelectAllItems() {
			foreach (ISelectable X in Items) {
				X.Selected = false;
			}
		}

		/// <summary>
		/// Returns the item CU.GetSelectedItem picks on OK, or null otherwise. On the cancel path
		/// each item's Selected flag is rewritten to its entry value, because the copied list holds
		/// the caller's own objects and checkbox changes would otherwise stay on them.
		/// </summary>
		public ISelectable SelectItem<T>(string Message, IEnumerable<T> ItemList, ItemSelectionMode SelectionMode) where T : ISelectable {
			this.SelectionMode = SelectionMode;
			int Idx = 0;
			List<ISelectable> ItemList2 = new List<ISelectable>();
			foreach (T X in ItemList) {
				ISelectable Item = (ISelectable)X;
				ItemList2.Add(Item);
				// The restore loop below matches by position, so ItemList must enumerate in the
				// same order both times.
				if (Item.Selected) OriSelectedItemsIndexes.Add(Idx);
				Idx++;
			}
			Items = ItemList2;
			Top = 0;
			Left = 0;
			// This overload always lays items out horizontally.
			lbItemSelector.ItemsPanel = (ItemsPanelTemplate)Resources["HorizontalItemPanel"];
			lblMessage.Content = Message;
			lbItemSelector.DataContext = Items;
			ShowDialog();
			// Anything other than true falls through to the restore path.
			if (DialogResult != null) {
				if ((bool)DialogResult) {
					if (Items != null) {
						return CU.GetSelectedItem(Items);
					}
					return null;
				}
			}
			if (ItemList != null) {
				Idx = 0;
				foreach (T X in ItemList) {
					ISelectable Item = (ISelectable)X;
					Item.Selected = false;
					if (OriSelectedItemsIndexes.Contains(Idx)) Item.Selected = true;
					Idx++;
				}
			}
			return null;
		}

        /// <summary>
        /// Wraps each string in a SelectStringItem, preselecting those equal to SelectedValue. On
        /// OK it returns the chosen name, or "" when nothing is selected; otherwise it returns
        /// SelectedValue unchanged, e.g. list {"A","B"} with "B" preselected returns "B" on cancel.
        /// </summary>
        public string SelectItem(string Message, List<string> StrList, string SelectedValue, ItemSelectionMode SelectionMode, Orientation ItemsOrientation) {
			this.SelectionMode = SelectionMode;
            List<ISelectable> ItemList = new List<ISelectable>();
			foreach (string Name in StrList) {
				SelectStringItem Item = new SelectStringItem();
				Item.Name = Name;
				// Every duplicate equal to SelectedValue is preselected.
				if (Name == SelectedValue) {
					Item.Selected = true;
				}
				else Item.Selected = false;
				ItemList.Add((ISelectable)Item);
			}
			Items = ItemList;
			Top = 0;
			Left = 0;
			// Vertical layout also switches to the left-aligned item template; horizontal keeps
			// the current template.
			if (ItemsOrientation == Orientation.Horizontal) lbItemSelector.ItemsPanel = (ItemsPanelTemplate)Resources["HorizontalItemPanel"];
			else {
				lbItemSelector.ItemTemplate = (DataTemplate)Resources["ItemSelectTemplateLeftAlign"];
				lbItemSelector.ItemsPanel = (ItemsPanelTemplate)Resources["VerticalItemPanel"];
			}
			lblMessage.Content = Message;
			lbItemSelector.DataContext = Items;
			ShowDialog();
			if (DialogResult != null) {
				if ((bool)DialogResult) {
					if (Items != null) {
						ISelectable Item = CU.GetSelectedItem(Items);
						if (Item != null) {
							return Item.Name;
						}
						return "";
					}
					return "";
				}
			}
			return SelectedValue;
		}

		private void ItemCheckBox_Click(object sender, RoutedEventArgs e) {
			if (sender == null) return;
			CheckBox CB = (CheckBox)sender;
			ISelectable Item = (ISelectable)CB.DataContext;
			// By the time this handler runs, the checkbox has already toggled, so this is the
			// state the user asked for.
			bool NewSelected = (bool)CB.IsChecked;
			int SelectedItemsCnt = GetSelectedItemsCnt();
			switch (SelectionMode) {
				// OneOrNone clears every item and then reselects only if the click checked the
				// box, so clicking the selected item leaves nothing selected.
				case ItemSelectionMode.OneOrNone:
					UnSelectAllItems();
					if (NewSelected) {
						CB.IsChecked = true;
						Item.Selected = true;
					}
					break;
				// In One mode, clicking the selected item cannot uncheck it, and clicking another
				// clears all first, so a single item stays selected.
				case ItemSelectionMode.One:
					if (NewSelected) UnSelectAllItems();
					CB.IsChecked = true;
					Item.Selected = true;
					break;
				// Each item toggles on its own.
				case ItemSelectionMode.Multiple:
					CB.IsChecked = NewSelected;
					Item.Selected = NewSelected;
					break;
				case ItemSelectionMode.MultipleOrOne:
				case ItemSelectionMode.MinMax:
					break;
			}
		}

		/// <summary>
		/// Returns 0 when Items is null.
		/// </summary>
		private int GetSelectedItemsCnt() {
			int Cnt = 0;
			if (Items != null) {
				foreach (ISelectable X in Items) {
					if (X.Selected) Cnt++;
				}
			}
			return Cnt;
		}

		/// <summary>
		/// Raises PropertyChanged only on real changes, which lets bound checkboxes refresh when
		/// UnSelectAllItems clears flags.
		/// </summary>
		public class SelectStringItem : ISelectable, INotifyPropertyChanged {
			string _Name = "";
			public string Name {
				get { return _Name; }
				set {
					if (_Name != value) {
						_Name = value;
						OnPropertyChanged("Name");
					}
				}
			}
			bool _Selected;
			public bool Selected {
				get { return _Selected; }
				set {
					if (_Selected != value) {
						_Selected = value;
						OnPropertyChanged("Selected");
					}
				}
			}

			#region INotifyPropertyChanged Members
			public event PropertyChangedEventHandler PropertyChanged;
			public void OnPropertyChanged(string propertyName) {
				if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
			#endregion
		}
    }
}
