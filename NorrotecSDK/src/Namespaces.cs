// Namespaces that SDK files import but that hold no types of their own.
namespace Norrotec.SDK.Interface { }
namespace Norrotec.SDK.Extensions { }
namespace Norrotec.SDK.Utility.Extensions { }
namespace Norrotec.SDK.Annotations { }
namespace Norrotec.SDK.Enums.V1 { }
namespace Norrotec.SDK.Models.Results { }
namespace Norrotec.SDK.Models.Payments { }
namespace Norrotec.SDK.Models.Missions { }
namespace Norrotec.SDK.Models.PublicPrivate { }
namespace Norrotec.SDK.Models.Interfaces { }
