/*
 * Response holding only the Guid of a schema upgrade request.
 */
using System;

namespace Norrotec.SDK.Models.Automation
{
  // posted
  public class UpgradeSchemaResponse
  {
    public System.Guid schema_upgrade_request_id { get; set; }

  } // type
} // ns
