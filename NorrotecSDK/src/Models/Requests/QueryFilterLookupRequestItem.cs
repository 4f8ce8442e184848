namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// One entry of a query filter lookup request.
    /// </summary>
    public class QueryFilterLookupRequestItem
    {
    }
}
