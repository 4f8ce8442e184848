/*
 * Pairs a route id with an entity id, both as Guids.
 */
using System;
namespace Norrotec.SDK.Models
{
    public class RoutedID
    {
        public Guid route_id { get; set; }

        public Guid entity_id { get; set; }
    }
}
