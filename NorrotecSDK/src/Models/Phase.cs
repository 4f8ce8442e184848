/*
 * Concrete phase model that inherits every field and lookup from PhaseInfo unchanged.
 */
using Newtonsoft.Json;


namespace Norrotec.SDK.Models
{
    public class Phase : PhaseInfo
    {  
    }
}
