/*
 * Holds a list of country Guids; unlike BrandCintCountryBulkRequest, its empty constructor leaves
 * the list null.
 */
using System;
using System.Collections.Generic;

namespace Norrotec.SDK.Models.Requests
{
    public class BrandEnableGlobalRequest
    {
        public List<Guid> cint_countries { get; set; }
        public BrandEnableGlobalRequest()
        {

        }
    }
}
