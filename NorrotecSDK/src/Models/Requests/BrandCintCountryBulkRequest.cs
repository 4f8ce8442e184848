/*
 * Holds two Guid lists, cint_countries_add and cint_countries_delete; the constructor starts both
 * empty, so neither is null unless a caller sets it so.
 */
using System;
using System.Collections.Generic;

namespace Norrotec.SDK.Models.Requests
{
    public class BrandCintCountryBulkRequest
    {
        public List<Guid> cint_countries_add { get; set; }
        public List<Guid> cint_countries_delete { get; set; }

        public BrandCintCountryBulkRequest()
        {
            cint_countries_add = new List<Guid>();
            cint_countries_delete = new List<Guid>();
        }
    }
}
