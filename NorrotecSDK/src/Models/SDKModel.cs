using RestSharp;
using Newtonsoft.Json;
using Norrotec.SDK.Models;


namespace Norrotec.SDK
{
	/// <summary>
	/// Base for models whose fields can be typed for sort and filter checks.
	/// </summary>
	public abstract class SDKModel
    {
		/// <summary>Used to eliminate / filter sort fields to only valid values.</summary>
		public virtual FieldType GetFieldType(string name) { return FieldType.STRING; }
	}
}
