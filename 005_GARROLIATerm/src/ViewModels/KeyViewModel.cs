/*
 * Selectable key item that carries the log record written when it is ticked.
 */
using EVLELOR.DTOs;
using static GARROLIA_Term.frmInputItemSelect;

namespace GARROLIA_Term.ViewModels
{
    public class KeyViewModel : SelectStringItem
    {
        public LogDescriptionDTO LogDescription { get; set; }
    }
}
