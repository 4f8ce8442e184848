using RestSharp.Deserializers;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Holds the task progress rows for one member; null unless loaded.
    /// </summary>
    public class LevelProgressView
    {
        //
        // Summary:
        //     Task progress requests are loaded for the member.
        public LevelTaskProgress[] task_progress { get; set; }

    }
}
