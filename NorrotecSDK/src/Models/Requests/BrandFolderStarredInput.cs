/*
 * Identifies a user's brand folder within a brand, with add_star choosing whether a star is added.
 */
using System;

namespace Norrotec.SDK.Models.Requests
{
  // posted
  public class BrandFolderStarredInput
  {
    public System.Guid brand_id { get; set; }

    public System.Guid brand_folder_id { get; set; }

    public System.Guid user_id { get; set; }

    public bool add_star { get; set; }

  } // type
} // ns
