/*
 * Records one user's progress on one step: ids for the response, step, user, profile and brand,
 * nullable times for skip, start and completion, matching boolean flags, and a phase id. Two
 * name-based lookups serve query building: GetFieldType maps the five ids to GUID and the three
 * timestamps to DATETIME, and GetSortField returns sortable names unchanged. Anything either
 * lookup does not list falls back to SDKModel for its type or is reported as not sortable.
 */
using System;

namespace Norrotec.SDK.Models {
    public class StepResponseInfo : SDKModel {
        public virtual System.Guid step_response_id { get; set; }
        public virtual System.Guid step_id { get; set; }
        public virtual System.Guid user_id { get; set; }
        public virtual System.Guid user_profile_id { get; set; }
        public virtual System.Guid brand_id { get; set; }
        public virtual System.DateTime? skipped_utc { get; set; }
        public virtual System.DateTime? started_utc { get; set; }
        public virtual System.DateTime? completed_utc { get; set; }
        
        /*
         * Used to determine if someone has taken an action on this step.
         */
        public bool has_started { get; set; }
        /*
         * Used to determine if someone has completed this step.
         */
        public bool has_completed { get; set; }
        /*
         * Used to determine if someone skipped this step.
         */
        public bool has_skipped { get; set; }
        /*
         * Used in place of step bundle id for when we have multiple
         * rotations within a bundle
         */
        public Guid phase_id { get; set; }

        public virtual System.DateTime? sync_success_utc { get; set; }
        public virtual System.DateTime? patch_utc { get; set; }

        /// <summary>
        /// phase_id, the three flags, sync_success_utc and patch_utc are not listed, so their type
        /// comes from the base lookup.
        /// </summary>
        public override FieldType GetFieldType( String name ) {
            switch ( name ) {
                case nameof( step_response_id ):
                    return FieldType.GUID;
                case nameof( step_id ):
                    return FieldType.GUID;
                case nameof( user_id ):
                    return FieldType.GUID;
                case nameof( user_profile_id ):
                    return FieldType.GUID;
                case nameof( brand_id ):
                    return FieldType.GUID;
                case nameof( skipped_utc ):
                    return FieldType.DATETIME;
                case nameof( started_utc ):
                    return FieldType.DATETIME;
                case nameof( completed_utc ):
                    return FieldType.DATETIME;
                default:
                    return base.GetFieldType( name );
            }
        }

        /// <summary>
        /// Unlike the text fields in StateInfo, none of these names gain a ".sort" suffix; ids,
        /// timestamps, flags and phase_id are all sorted on directly.
        /// </summary>
        public static String GetSortField( String name ) {
            switch ( name ) {
                case nameof( step_response_id ):
                case nameof( step_id ):
                case nameof( user_id ):
                case nameof( user_profile_id ):
                case nameof( brand_id ):
                case nameof( phase_id ):
                case nameof( skipped_utc ):
                case nameof( started_utc ):
                case nameof( has_started ):
                case nameof( has_skipped ):
                case nameof( completed_utc ):
                case nameof( has_completed ):
                    return name;

                default:
                    // Dotted names pass through; everything else, including null, sync_success_utc
                    // and patch_utc, returns "" to mean not sortable.
                    if ( name != null && name.IndexOf( '.' ) >= 0 ) return name;
                    return "";
            }
        }
    }
}
