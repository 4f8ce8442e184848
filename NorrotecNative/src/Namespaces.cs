// Namespaces that several files import but that hold no type (left over from an older layout of
// the app); declared here so those using directives resolve.
namespace Norrotec.Native.API { }
namespace Norrotec.Native.App.Interfaces { }
namespace Norrotec.Native.CS { }
namespace Norrotec.Native.Constants { }
namespace Norrotec.Native.Core.Managers { }
namespace Norrotec.Native.Extensions { }
namespace Norrotec.Native.Interfaces { }
namespace Norrotec.Native.Models.Api { }
namespace Norrotec.Native.Pages.General { }
namespace Norrotec.Native.Pages.Popups { }
namespace Norrotec.Native.Resources { }
namespace Norrotec.Native.Services { }
namespace Norrotec.Native.Statuses { }
namespace Norrotec.Native.Util { }
namespace Norrotec.Native.Utilities { }
namespace Norrotec.Native.Utils { }
namespace Norrotec.Native.Views { }
namespace Norrotec.SDK.Events { }
namespace Norrotec.SDK.Public { }
namespace Norrotec.SDK.Public.Models { }
