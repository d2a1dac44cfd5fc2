using EVLELOR.DTOs;
using frmInputItemSelect;

namespace GARROLIA_Term.ViewModels
{
    public class KeyViewModel : SelectStringItem
    {
        public LogDescriptionDTO LogDescription { get; set; }
    }
}
