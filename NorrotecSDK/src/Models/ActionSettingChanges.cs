using System;
using System.Collections.Generic;

namespace Norrotec.SDK.Models
{
	/// <summary>
	/// Collects settings to keep and to remove, plus an old-to-new id map that is filled while
	/// copying.
	/// </summary>
	public class ActionSettingChanges
	{
		public ActionSettingChanges()
		{
			keep = new List<ActionSetting>();
			remove = new List<ActionSetting>();
			identifiers = new Dictionary<Guid, Guid>();
		}

		/// <summary>
		/// ActionSetting(s) to keep
		/// </summary>
		public List<ActionSetting> keep { get; set; }

		/// <summary>
		/// ActionSetting(s) to remove
		/// </summary>
		public List<ActionSetting> remove { get; set; }

		/// <summary>
		/// Identifiers mapping (old identifiers => new identifiers)
		/// </summary>
		public Dictionary<Guid, Guid> identifiers { get; set; }

		/// <summary>
		/// Create and track a new identifier
		/// </summary>
		/// <param name="original">Original identifier to track for mapping</param>
		/// <returns>The new identifier</returns>
		public Guid CreateAndTrackNewIdentifier(Guid original)
		{
			// A fresh Guid is made on every call, so calling twice for the same original
			// overwrites its mapping with a second new id.
			return CreateAndTrackNewIdentifier(original, Guid.NewGuid());
		}

		/// <summary>
		/// Create and track a new identifier
		/// </summary>
		/// <param name="original">Original identifier to track for mapping</param>
		/// <returns>The new identifier</returns>
		public Guid CreateAndTrackNewIdentifier(Guid original, Guid replacement)
		{
			// Guid.Empty is never recorded as a key, but the replacement is still returned, so new
			// items without an id get an id without leaving a mapping entry.
			if (original != Guid.Empty)
			{
				// The indexer replaces an existing entry instead of throwing on a duplicate key,
				// so the last replacement wins.
				identifiers[original] = replacement;
			}
			return replacement;
		}
	}
}
