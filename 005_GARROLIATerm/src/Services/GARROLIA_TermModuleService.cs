/*
 * Empty module service with no state or behavior.
 */
using GARROLIA_Term.Interfaces;

namespace GARROLIA_Term.Services
{
    public class GARROLIA_TermModuleService : IAKCS_TermModuleService
    {
        public GARROLIA_TermModuleService()
        {
        }
    }
}
