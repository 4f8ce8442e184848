using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
/// <summary>
/// The retrieval-sized model for MonadicMetric
/// </summary>
public class MonadicMetric : MonadicMetricInfo
{
}
}
