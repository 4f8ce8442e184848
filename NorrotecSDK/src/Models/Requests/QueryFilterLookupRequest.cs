/*
 * Wraps one array of QueryFilterLookupRequestItem entries, which is null until set.
 */
namespace Norrotec.SDK.Models.Requests
{
    public class QueryFilterLookupRequest
    {
        public QueryFilterLookupRequestItem[] items { get; set; }
    }
}
