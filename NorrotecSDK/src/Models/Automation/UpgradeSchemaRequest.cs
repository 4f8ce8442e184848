/*
 * Request body naming a target schema version and a dry-run flag.
 */
namespace Norrotec.SDK.Models.Automation
{
  // posted
  public class UpgradeSchemaRequest
  {
    public string version { get; set; }

    public bool dry_run { get; set; }

  } // type
} // ns
