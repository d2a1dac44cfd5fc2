/*
 * Namespaces the terminal's files import (using) from the product's own parts, of which they use no type.
 */
namespace GalveLor.DTO { }
namespace GalveLor.Recover { }
namespace GalveLor.RemoteSession { }
namespace GalveLor.RemoteSession.TSPipe { }
namespace GARROLIA_Term.Pages.Login { }
namespace GARROLIA_Term.Pages.Access_code { }
namespace EVLELOR.BLL { }
namespace EVLELOR.GARROLIAApp_Package { }
namespace EVLELOR.Models { }
namespace EVLELOR.Models.Rooms { }
namespace GARROLIA_Term.MainWindow { }
namespace GARROLIA_Term.Pages.Menu.AccessControl { }
namespace EVLELOR.Db { }
