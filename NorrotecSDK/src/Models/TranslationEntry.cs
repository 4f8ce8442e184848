/*
 * One translated string for an action, identified by locale and key.
 */
using System;

namespace Norrotec.SDK.Models
{
  // posted
  public class TranslationEntry
  {
    public System.Guid action_id { get; set; }

    public string locale { get; set; }

    public string key { get; set; }

    public string translation { get; set; }

  } // type
} // ns
