/*
 * Describes one phase of a mission within a brand: an ordering priority, a code, a kind, a
 * transparency flag, the raw structure JSON, pending steps and a standard structure object.
 * GetFieldType types the stored columns and defers the rest to SDKModel. GetSortField passes known
 * names through, including pending_steps and standard, which GetFieldType does not list, so their
 * types come from the base lookup.
 */
using System;
using RestSharp;
using Newtonsoft.Json;


namespace Norrotec.SDK.Models
{
    public class PhaseInfo : SDKModel
    {  

        public virtual System.Guid phase_id { get; set; } // PK
        public virtual System.Guid mission_id { get; set; }
        public virtual System.Guid brand_id { get; set; }
        public virtual int priority { get; set; }
        public virtual bool transparent { get; set; }
        public virtual string phase_code { get; set; }
        public virtual PhaseKind phase_kind { get; set; }
        /// <summary>
        /// Newtonsoft skips this property when serialising and deserialising, so the raw JSON never
        /// travels in payloads even though GetFieldType still reports it as STRING.
        /// </summary>
        [JsonIgnore]
        public virtual string phase_structure_json { get; set; }
        /// <summary>
        /// Not virtual, unlike the column properties, and not typed by GetFieldType.
        /// </summary>
        public Step[] pending_steps { get; set; }
        /// <summary>
        /// Holds the PhaseStructureStandard implementation of IPhaseStructure, which carries only
        /// the monadic_disabled flag.
        /// </summary>
        public Norrotec.SDK.Models.PhaseStructureStandard standard { get; set; }
        
        public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
        
        public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
        
        public PhaseInfo()
        { 
        }
        
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                            
                case "phase_id":
                    return FieldType.GUID;
                              
                case "mission_id":
                    return FieldType.GUID;
                              
                case "brand_id":
                    return FieldType.GUID;
                              
                case "priority":
                    return FieldType.INT;
                              
                case "transparent":
                    return FieldType.BOOL;
                              
                case "phase_code":
                    return FieldType.STRING;
                              
                case "phase_kind":
                    return FieldType.INT;
                              
                case "phase_structure_json":
                    return FieldType.STRING;
                              
                default:
                    return base.GetFieldType(name);
            }
        }
        
        public static string GetSortField(string name)
        {
            switch (name)
            {
                                            
                case "phase_id": 
                case "priority": 
                case "brand_id": 
                case "standard": 
                case "mission_id": 
                case "phase_code": 
                case "phase_kind": 
                case "transparent": 
                case "phase_structure_json": 
                case "pending_steps": 
                    return name;

                default:
                    // Null or dot-free unknown names give ""; dotted names are kept as
                    // related-field sorts.
                    if (name == null || name.IndexOf('.') < 0)
                        return "";
                    else // relation
                        return name;
            }

        }
    }
}
