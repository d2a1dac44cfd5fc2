namespace GARROLIA_Term.Common
{
    /// <summary>
    /// One row of pageRightGroups' rights checklist: a right (RES_NAME, the GARROLIA_UserRight name) that a right group
    /// holds as the resource R_GID/RID, shown as RES_DESC with the margin MARGIN, ticked when Selected.
    /// </summary>
    public class KeyItem : NotificationObject
    {
        private bool selected;

        public KeyItem(string resName, int rGid, int rid, int resType, string resInfo, string resDesc, string margin)
        {
            RES_NAME = resName;
            R_GID = rGid;
            RID = rid;
            RES_DESC = resDesc;
            MARGIN = margin;
        }

        public string RES_NAME { get; }
        public int R_GID { get; }
        public int RID { get; }
        public string RES_DESC { get; }
        public string MARGIN { get; }

        public bool Selected
        {
            get { return selected; }
            set
            {
                if (selected != value)
                {
                    selected = value;
                    NotifyPropertyChanged(nameof(Selected));
                }
            }
        }
    }
}
