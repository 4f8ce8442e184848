using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    ///     Enumeration for indicating interval at which a digest should be sent
    /// </summary>
    public enum DigestInterval
    {
        /// <summary>
        ///     Send digest on-demand
        /// </summary>
        ondemand,
        /// <summary>
        ///     Send digest daily
        /// </summary>
        daily,
        /// <summary>
        ///     Send digest weekly
        /// </summary>
        weekly
    }

    /// <summary>
    ///     Enumeration for the type of digest
    /// </summary>
    public enum DigestKind
    {
        /// <summary>
        ///     Digest for when a question is added in a focusgroup
        /// </summary>
        focusgroup_question_added,
        /// <summary>
        ///     Digest for when an addresed question is responded in a focusgroup
        /// </summary>
        focusgroup_actionreply_added,
        /// <summary>
        ///     Digest for when an team remarks to a question in a focusgroup
        /// </summary>
        focusgroup_actionremark_added
    }

    /// <summary>
    ///     Enumeration for providing options at what a data replication should do
    /// </summary>
    public enum DataReplicationStrategy
    {
        /// <summary>
        /// Replicate raw data only
        /// </summary>
        raw_only,
        /// <summary>
        /// Replicate raw data and pre-hydrate data
        /// </summary>
        raw_and_pre_hydrated,
        /// <summary>
        /// Replicate raw data and hydrate data for the duration of the replication
        /// </summary>
        raw_and_adhoc_hydrated
    }

    /// <summary>
    ///     Enumeration of demographic kinds
    /// </summary>
    public enum DemographicKind
    {
        /// <summary>
        /// Values come from position. Reordering changes the number of every kind after the change.
        /// </summary>
        gender,
        location_state,
        age_level,
        ethnicity,
        income_level,
        region,
        education,
        employment_status,
        household_size,
        parenting_status,
        relationship_status
    }

    /// <summary>
    ///     Enumeration of dependency kinds
    /// </summary>
    public enum Dependency
    {
        /// <summary>
        /// none is 0, the default of an unset dependency.
        /// </summary>
        none,
        user,
        charity,
        brand,
        action,
        action_response,
        /// <summary>
        /// Obsolete with false makes use of sampling a compiler warning only. The member still
        /// exists and keeps its position, so mission through videoshowreels keep their numbers.
        /// </summary>
        [Obsolete("Sampling missions are deprecated", false)]
        sampling,
        mission,
        brandtopic,
        trackreward,
        videoshowreels
    }

    /// <summary>
    ///     Enumeration of device platforms
    /// </summary>
    public enum DevicePlatform
    {
        /// <summary>
        /// unknown is 0, the value of an unset platform.
        /// </summary>
        unknown,
        ios,
        android,
        client,
        member,
        member_mobile
    }

    /// <summary>
    ///     Enumeration for indicating data type of model property
    /// </summary>
    public enum FieldType 
    { 
        /// <summary>
        /// Indicates a property is a GUID
        /// </summary>
        GUID, 
        /// <summary>
        /// Indicates a property is a boolean value
        /// </summary>
        BOOL, 
        /// <summary>
        /// Indicates a property is an integer value
        /// </summary>
        INT, 
        /// <summary>
        /// Indicates a property is a decimal value
        /// </summary>
        DECIMAL, 
        /// <summary>
        /// Indicates a property is a string value
        /// </summary>
        STRING, 
        /// <summary>
        /// indicates a property is a datetime value
        /// </summary>
        DATETIME, 
        /// <summary>
        /// Indicates a property is a long value
        /// </summary>
        LONG,
        /// <summary>
        /// Indicates a property is a byte value
        /// </summary>
        BYTE,
        /// <summary>
        /// Indicates a property of none of the kinds above
        /// </summary>
        OTHER
    }

    /// <summary>
    ///     Enumeration for indicating available operation on query filter
    /// </summary>
    public enum FilterOperation
    {
        /// <summary>
        /// Indicates query filter operation is that the property exists
        /// </summary>
        exists,
        /// <summary>
        /// Indicates query filter operation is that the property does not exists
        /// </summary>
        doesnotexist,
        /// <summary>
        /// Indicates a query filter operation is check that the property is equal
        /// </summary>
        equalto,
        /// <summary>
        /// indicates query filter operation is check that the property is not equal
        /// </summary>
        notequalto,
        /// <summary>
        /// Indicates a query filter operation is check that the property is less than
        /// </summary>
        lessthan,
        /// <summary>
        /// Indicates a query fitler operation is check that the property is less than or equal
        /// </summary>
        lessthanorequal,
        /// <summary>
        /// Indicates a query filter operation is check that the property is greater than
        /// </summary>
        greaterthan,
        /// <summary>
        /// Indicates a query filter operation is check that the property is greater than or equal
        /// </summary>
        greaterthanorequal,
        /// <summary>
        /// Indicates a query filter operation is check that the property is between inclusively
        /// </summary>
        betweeninclusive,
        /// <summary>
        /// Indicates a query filter operation is check that the property is between exclusively
        /// </summary>
        betweenexclusive
    }

    /// <summary>
    ///     Enumeration for indicating agreed rate of interaction on mission and actions
    /// </summary>
    public enum RateLevel
    {
        /// <summary>
        /// Values are signed and centred on normal = 0, so the sign gives the direction and the
        /// size gives the strength. For example, summing like (1) and despise (-2) gives -1, which
        /// is dislike. Any sum outside -2 to 2 has no name.
        /// </summary>
        despise = -2,
        dislike = -1,
        normal = 0,
        like = 1,
        love = 2
    }

    /// <summary>
    ///     Enumeration for specific numeric rating for mission feedback
    /// </summary>
    public enum FeedbackRating { one_star = 1, two_star = 2, three_star = 3, four_star = 4, five_star = 5 }

    /// <summary>
    ///     Enumeration of email batch status
    /// </summary>
    public enum EmailBatchStatus
    {
        /// <summary>
        /// error is a separate end state. A batch that fails is not finished.
        /// </summary>
        pending, //ready to be processed
        started, //process running
        finished, //process complete in db
        error,
    }

    /// <summary>
    ///     Enumeration of email batch kind
    /// </summary>
    public enum EmailBatchKind
    {
        /// <summary>
        /// panel batches are handled separately from standard group mailings.
        /// </summary>
        standard, //regular email being sent to group of users
        panel //quota relivent batch to be processed by panel work
    }

    /// <summary>
    ///     Enumeration of email suppression group
    /// </summary>
    public enum EmailSuppressionGroup
    {
        none,
        focus_group,
        panels
    }

    /// <summary>
    ///     Enumeration of extraction settings kind
    /// </summary>
    public enum ExtractSettingsKind
    {
        persistence,
        piping,
        cloning
    }

    /// <summary>
    ///     Enumeration of fulfillment status
    /// </summary>
    public enum FulfillmentStatus
    {
        /// <summary>
        /// The colour notes pair each status with a display colour. delivered is the final state of
        /// a successful claim and exception the failed one.
        /// </summary>
        not_started, // yellow - ready to go
        preparing, // green - approved and ready to fulfill
        shipped, // purple - denotes final stage prior to being complete
        delivered, // white - denotes final stage and that the claim = complete
        exception //red - claim failed during fulfillment
    }

    /// <summary>
    ///     Enumeration of available gender
    /// </summary>
    public enum Gender { unknown, female, male }

    /// <summary>
    ///     Enumeration of statuses a mission can go through in order for it to be delivered to a client
    /// </summary>
    public enum GlobalMissionStatus
    {
        /// <summary>
        /// Each stage has its own error member, and order, close and complete follow a ready_to,
        /// action, action_error pattern. none is 0, so an unset field reads as none.
        /// </summary>
        none,
        ready_to_order,
        ordered,
        order_error,
        ready_to_close,
        closed,
        close_error,
        ready_to_complete,
        complete,
        complete_error,
        ready_to_resume_from_reprice,
        resume_from_reprice_error
    }

    /// <summary>
    ///     Enumeration of available highlight kinds
    /// </summary>
    public enum HighlightKind { none, ribbon, chevron, star, balloon }

    /// <summary>
    ///     Enumeration of available income programs
    /// </summary>
    public enum IncentiveProgramKind
    {
        member_invite,
        member_share,
        client_invite,
        client_share,
    }

    /// <summary>
    ///     Denotes when the incentive reward value is given to all parties in the program
    /// </summary>
    public enum IncentiveProgramRewardMode
    {
        // Give reward to each user when generated
        instant,

        // Give reward to each user when the invitation's KYC is passed
        after_verification,

        // Give reward to each user when the invitation is redeemed
        after_redemption,

        // Give reward to each user when the invitation is approved (mission completed)
        after_approval,
    }

    /// <summary>
    ///     Enumeration of filter kind for a response export
    /// </summary>
    public enum IncludeBool
    {
        /// <summary>
        /// any is 0, so a filter left unset includes both yes and no.
        /// </summary>
        any,
        only_yes,
        only_no
    }

    /// <summary>
    ///     Enumeration of interaction kind between user and tool
    /// </summary>
    public enum InteractionKind
    {
        /// <summary>
        /// Indicate user performed an action
        /// </summary>
        performed,
        /// <summary>
        /// Indicates user skipped an action
        /// </summary>
        skipped,
        /// <summary>
        /// Indicates user viewed an action
        /// </summary>
        viewed,
        /// <summary>
        /// Indicates user followed a creator.
        /// </summary>
        followed,
        /// <summary>
        /// Indicates user un-followed a creator.
        /// </summary>
        unfollowed,
        /// <summary>
        /// Indicates user liked a creation.
        /// </summary>
        liked,
        /// <summary>
        /// Indicates user un-liked a creation.
        /// </summary>
        unliked,
    }

    /// <summary>
    ///     Enumeration of time grouping
    /// </summary>
    public enum InteractionTimeKind
    {
        // Group by week number
        week,
        // Group by month number
        month,
        // Group by year number
        year
    }

    /// <summary>
    /// Enumeration of LimitationKind
    /// </summary>
    public enum LimitationKind
    {
        // Monadic open-ended action response limitation
        monadic,
    }

    /// <summary>
    /// Enumeration of limitation operators
    /// </summary>
    public enum LimitationOperator
    {
        /// <summary>
        /// Each member is phrased as what it blocks, not what it allows.
        /// </summary>
        preventEqualTo,
        preventGreaterThan,
        preventGreaterThanOrEqualTo,
        preventLessThan,
        preventLessThanOrEqualTo
    }

    /// <summary>
    ///     Enumeration of steps the login flow can take
    /// </summary>
    public enum LoginStep
    {
        /// <summary>
        /// not_found is 0, the default of an unset step.
        /// </summary>
        not_found,
        denied,
        not_allowed,
        redirect_standard,
        redirect_mfa,
        password_reset,
        upgrade_account,
        redirect_flow,
    }

    /// <summary>
    ///     Enumeration of migration processing states
    /// </summary>
    public enum MigrateState
    {
        /// <summary>
        /// The first seven members are followed by reindex, orphan and hold steps. Numeric order is
        /// declaration order, not the order migration runs in, so a less-than or greater-than test
        /// on these values does not tell which step comes first.
        /// </summary>
        assigning_server,
        hydrating,
        swapping,
        isolating,
        cleaning,
        complete,
        failed,
        reindex_replace_start,
        reindex_replace_finish,
        remove_orphans,
        hold_swap,
    }

    /// <summary>
    ///     Enumeration of missioncleanrequest kind
    /// </summary>
    public enum MissionCleanRequestKind
    {
        /// <summary>
        /// upload is 0, the default of an unset request kind.
        /// </summary>
        upload,
        paste
    }

    /// <summary>
    ///     Enumeration of missioncleanrequest status
    /// </summary>
    public enum MissionCleanRequestStatus
    {
        /// <summary>
        /// pending is 0, so a new request starts pending.
        /// </summary>
        pending,
        in_progress,
        completed,
        error
    }

    /// <summary>
    ///     Enumeration of mission kind
    /// </summary>
    public enum MissionKind
    {
        standard,
        template,
        /// <summary>
        /// sampling stays in place so that survey and every later kind keep their current numeric
        /// values. Obsolete with false only warns at compile time.
        /// </summary>
        [Obsolete("Sampling missions are deprecated", false)]
        sampling,
        survey,
        sharing,
        screening,
        focusgroup,
        splittesting,
        external_cint,
        openended_video,
        maxdiff,
        profiling_survey,
        external_link,
        HorizontalSwipe,
    }

    /// <summary>
    ///     Flag to denote if the mission has been put in various paused states
    /// </summary>
    public enum MissionLiveStatus
    {
        /// <summary>
        /// not_active is 0, so a mission that never set this field reads as not active.
        /// </summary>
        not_active,
        active,
        paused,
        halted,
        complete,
        closed,
        can_complete
    }

    /// <summary>
    /// Enumeration of mission relationship kind
    /// </summary>
    public enum MissionRelationshipKind
    {
        /// <summary>
        /// piping is the only member, so every relationship of this kind has value 0.
        /// </summary>
        piping,
    }

    /// <summary>
    ///     Enumeration of mission status
    /// </summary>
    public enum MissionStatus
    {
        /// <summary>
        /// complete is pinned to 4, so the values run 0, 1, 2, 4, 5 and nothing holds 3. A stored
        /// or sent 3 casts to an undefined MissionStatus instead of failing. pre_launch follows on
        /// as 5, so adding a member before complete changes no value after it.
        /// </summary>
        creating, approving, active, complete = 4, pre_launch
    }

    /// <summary>
    ///     Enumeration of kind used on mission target configuration
    /// </summary>
    public enum MissionTargetKind
    {
        /// <summary>
        /// profile is 0 and is the default target kind.
        /// </summary>
        profile,
        answer,
        users,
        profiling_question,
    }

    /// <summary>
    /// Emumeration of options before extracting a mission
    /// </summary>
    public enum MissionTrimKind
    {
        /// <summary>
        /// full is 0 here, so an unset trim kind means full, not none.
        /// </summary>
        full,
        none,
    }

    /// <summary>
    ///     Enumeration of Multi Factor Authentication Policy options
    /// </summary>
    public enum MultiFactorPolicy
    {
        /// <summary>
        /// MFA policy is inherit from team
        /// </summary>
        inherit,
        /// <summary>
        /// MFA policy is regularly
        /// </summary>
        regularly,
        /// <summary>
        /// MFA policy is always
        /// </summary>
        always,
        /// <summary>
        /// MFA policy is never
        /// </summary>
        never
    }

    /// <summary>
    ///     Enumeration of Oauth Service option
    /// </summary>
    public enum OauthServiceKind { none, act_on }

    /// <summary>
    ///     Enumeration of possible OnboardingStatus values
    /// </summary>
    public enum OnboardingStatus
    {
        /// <summary>
        /// grandfathered is 0, so an unset status reads as grandfathered, not onboarding.
        /// </summary>
        grandfathered,
        completed,
        onboarding,
        trapped
    }

    /// <summary>
    ///     Enumeration of queryfilter operator
    /// </summary>
    public enum Operator { all, any }

    /// <summary>
    ///     Enumeration of possible approval policy on partners
    /// </summary>
    public enum PartnerApprovalPolicy
    {
        /// <summary>
        /// manual_approval is 0, so an unset policy needs manual approval.
        /// </summary>
        manual_approval,
        auto_delay_approval,
        immediate_approval
    }

    /// <summary>
    ///     Enumeration of possible distribution policy on partners
    /// </summary>
    public enum PartnerDistributionPolicy
    {
        /// <summary>
        /// anyone is 0 and is the default distribution policy.
        /// </summary>
        anyone,
        attribution,
        premapped
    }

    /// <summary>
    ///     Enumeration of possible phase kind for a mission
    /// </summary>
    public enum PhaseKind
    {
        /// <summary>
        /// standard is the only member, value 0.
        /// </summary>
        standard
    }

    /// <summary>
    ///     Enumeration of kinds of phone number validation
    /// </summary>
    public enum PhoneNumberValidationKind
    {
        /// <summary>
        /// user_register is 0 and is the default for an unset validation kind.
        /// </summary>
        user_register,
        user_redeem
    }

    /// <summary>
    ///     Enumeration of possible status value for point approval
    /// </summary>
    public enum PointApprovalStatus
    {
        /// <summary>
        /// Indicates that the point approval is denied
        /// </summary>
        denied,
        /// <summary>
        /// Indicates that the point approval is approved
        /// </summary>
        approved,
        /// <summary>
        /// Indicates that the point approval is expired
        /// </summary>
        expired,
        /// <summary>
        /// Indicates that the point approval is in pending state and requires approval
        /// </summary>
        pending
    }

    /// <summary>
    ///     Enumeration of possible pre roll kind
    /// </summary>
    public enum PreRollKind { none, image, video, text, link }

    /// <summary>
    ///     Enumeration of possible processing status value for a claim
    /// </summary>
    public enum ProcessingStatus
    {
        /// <summary>
        /// not_started is 0, the default for a claim that has not been processed.
        /// </summary>
        not_started,
        processing,
        complete,
        error
    }

    /// <summary>
    ///     Enumeration of states of a user profile
    /// </summary>
    public enum ProfileState
    {
        /// <summary>
        /// incomplete is 0, so a new profile starts incomplete.
        /// </summary>
        incomplete,
        complete
    }

    /// <summary>
    ///     Enumeration of possibe status value for program invitation
    /// </summary>
    public enum ProgramInvitationStatus
    {
        /// <summary>
        /// Indicates the program invitation is still pending and issued
        /// </summary>
        pending,
        /// <summary>
        /// Indicates the program invitation is utilized
        /// </summary>
        utilized,
        /// <summary>
        /// Indicates the program invitation has been withdrawn
        /// </summary>
        withdrawn
    }

    /// <summary>
    ///     Enumeration of possible role of project for sharing through team
    /// </summary>
    public enum ProjectRole { viewer, editor, owner, admin }

    /// <summary>
    ///     Enumeration of possible registration mode value on a promotion program
    /// </summary>
    public enum PromotionProgramRegistrationMode
    {
        /// <summary>
        /// block is 0, so an unset mode blocks registration.
        /// </summary>
        block,
        always_allow,
        allow_without_attribution
    }

    /// <summary>
    ///     Enumeration defining mission publicity kind
    /// </summary>
    public enum PublicityKind { brand, partner, anyone, }

    /// <summary>
    ///     Enumeration defining possible account purpose and stage
    /// </summary>
    public enum Purpose { standard, qa, sales = 2, cs = 6, product = 7, member = 8, marketing = 9, }

    /// <summary>
    ///     Enumeration of possible mill gender target
    /// </summary>
    public enum QueryFilterGenderOption { any_gender, female, male }

    /// <summary>
    ///     Enumeration of possible options for profiling rubrics symbolizing different types of questions
    /// </summary>
    public enum QueryFilterKind
    {
        /// <summary>
        /// Values follow declaration order across all four lines. New kinds must go after
        /// mission_active, or every later filter kind is renumbered.
        /// </summary>
        custom, gender, age, education, employment_status, household_size, income_level, parenting_status,
        relationship_status, device_ownership, state, blogging_status, ethnicity, participant, answer, identity, country,
        attribution, mission_completed, mission_started, cluster_group, ethnicity_cultural, region, field_existence,
        mission_piping, mission_active
    }

    /// <summary>
    ///     Enumeration of available logic kind, denotes the query filter operation 
    /// </summary>
    public enum QueryFilterLogicKind
    {
        /// <summary>
        /// Indicates that query filters should run in boolean algebra, default value
        /// </summary>
        boolean_algebra,
        /// <summary>
        /// Indicates that query filter should run requiring profile filter type to be of all
        /// </summary>
        set_all,
        /// <summary>
        /// Indicates that query filter should run requiring profile filter type to be of any
        /// </summary>
        set_any,
        /// <summary>
        /// Indicates that query filter should run requiring profile filter type to be none
        /// </summary>
        set_none,
        /// <summary>
        /// Indicates that query filter should run requiring profile filter type to be exact
        /// </summary>
        set_exact
    }

    /// <summary>
    ///     Enumeration of available service endpoint message kind
    /// </summary>
    public enum QueueMessageKind
    {
        /// <summary>
        /// Indicates message is a download comprised of many pages to be queued
        /// </summary>
        download
    }

    /// <summary>
    ///     Enumeration of available service endpoint message status
    /// </summary>
    public enum QueueMessageStatus
    {
        /// <summary>
        /// Indicates message has not been processed yet
        /// </summary>
        submitted,
        /// <summary>
        /// Indicates message is being processed
        /// </summary>
        processing,
        /// <summary>
        /// Indicates message has been completely processed
        /// </summary>
        completed
    }

    /// <summary>
    ///     Enumeration of possible quota access kind  indicating who to run quota against
    /// </summary>
    public enum QuotaAccessKind
    {
        /// <summary>
        /// Default is opt_in because it is 0.
        /// </summary>
        opt_in, 
        everyone, 
        custom, 
        brand, 
        mission_specific
    }

    /// <summary>
    ///     Enumeration of possible quota entity kind providing various sources to run quotas against
    /// </summary>
    public enum QuotaEntity
    {
        /// <summary>
        /// profile is 0 and is the default quota source.
        /// </summary>
        profile, 
        cluster_group, 
        previous_action
    }

    /// <summary>
    ///     Enumeration of possible profile fields to quota lines
    /// </summary>
    public enum QuotaProfileField
    {
        /// <summary>
        /// none is 0, so an unset field means no profile field is set.
        /// </summary>
        none,
        age,
        gender,
        physical_ethnicity,
        cultural_ethnicity,
        age_group,
        region,
        income
    }


    /// <summary>
    ///     Enumeration of approval status for member rewards
    /// </summary>
    public enum RecruitmentStatus
    {
        /// <summary>
        ///  Not applicable
        /// </summary>
        none,

        /// <summary>
        /// Recruitment has been denied, allows duplicate emails and phones
        /// </summary>
        denied,

        /// <summary>
        /// Recruitment has been accepted, prevents further applications with same email and phone
        /// </summary>
        approved,

        /// <summary>
        /// Recruitment has been denied, period has passed the denial remove duplicate protection
        /// </summary>
        denied_dismissed,

        /// <summary>
        /// Recruitment is pending review, marks applications with same email and phones as duplicates
        /// </summary>
        pending,
    }


    /// <summary>
    ///     Enumeration of available status for video reels
    /// </summary>
    public enum ReelCompleteStatus
    {
        /// <summary>
        /// Indicates the reel is a draft
        /// </summary>
        draft,
        /// <summary>
        /// Indicates the reel has a vimeo video
        /// </summary>
        video
    }

    /// <summary>
    ///     Enumeration of available type for video reels
    /// </summary>
    public enum ReelType 
    {
        /// <summary>
        /// Indicates that video reel is ready
        /// </summary>
        video_ready,

        /// <summary>
        /// Indicates that video reel is ready to be deleted
        /// </summary>
        video_delete,

        /// <summary>
        /// Indicates that video reel is a draft of a new video
        /// </summary>
        draft_new,

        /// <summary>
        /// Indicates that video reel is an update for draft video
        /// </summary>
        draft_update,

        /// <summary>
        /// Indicates that video reel was deleted
        /// </summary>
        draft_delete
    }

    /// <summary>
    ///     Enumeration of available referral point status kind
    /// </summary>
    public enum ReferralApprovalStatus
    {
        /// <summary>
        /// Indicates point waits the required task to approve the point
        /// </summary>
        waiting,
        /// <summary>
        /// Indicates point is awaits for qualified task approval
        /// </summary>
        pending_approval,
        /// <summary>
        /// Indicates point approval is on a hold
        /// </summary>
        hold,
        /// <summary>
        /// Indicates point is approved and enabled
        /// </summary>
        approved,
        /// <summary>
        /// Indicates point is rejected
        /// </summary>
        rejected
    }

    /// <summary>
    ///     Enumeration of available referral point purpose
    /// </summary>
    public enum ReferralPointPurpose
    {
        /// <summary>
        /// Indicates a referral point is for the user who was recruited by a friend
        /// </summary>
        user_referree,
        /// <summary>
        /// Indicates a referral point is for the user who recruited a friend
        /// </summary>
        user_referrer
    }

    /// <summary>
    ///     Enumerations of available refresh interval
    /// </summary>
    public enum RefreshInterval { none, day, week, month = 4 }

    /// <summary>
    ///     Enumerations of available access levels on region classification
    /// </summary>
    public enum RegionClassificationAccessLevel { opt_in, everyone }

    /// <summary>
    ///     Enumeration of available registration method
    /// </summary>
    public enum RegistrationMethod { unknown, email, facebook, google, }

    /// <summary>
    ///     Enumeration of available channel kind for the review service
    /// </summary>
    public enum ReviewChannel
    {
        /// Indicates review is standard from the platform
        norrotec,
        /// Indicates review is from Bazaarvoice network
        bazaarvoice
    }

    /// <summary>
    ///     Enumeration of available reward category
    /// </summary>
    public enum RewardCategory
    {
        /// <summary>
        /// gift_card is 0 and is the default reward category.
        /// </summary>
        gift_card,
        subscription,
        charity,
        external
    }

    /// <summary>
    ///     Enumeration of available reward status
    /// </summary>
    public enum RewardStatus
    {
        /// <summary>
        /// Values follow declaration order, not the order a reward moves through.
        /// verification_required is last with value 10, so it compares greater than complete even
        /// where it comes earlier in the flow.
        /// </summary>
        approving,
        approved,
        sending,
        denied,
        complete,
        failed,
        requested,
        sources_gathered,
        denial_requested,
        failure_requested,

        /// <summary>
        /// Reward has been approved but requires further identity verification
        /// </summary>
        verification_required,
    }

    /// <summary>
    ///     Enumeration of available sampling stage value
    /// </summary>
    public enum SamplingStage
    {
        /// <summary>
        /// Declared in stage order from 0, so a numeric comparison follows stage order.
        /// </summary>
        preparing,
        recruiting,
        fulfilling,
        reporting
    }

    /// <summary>
    ///     Enumeration of statuses managing sampling updated via object related subscriptions as a consequence of complex actions
    /// </summary>
    public enum SamplingStatus
    {
        /// <summary>
        /// draft is 0, so an unset status reads as draft.
        /// </summary>
        draft,
        launched,
        closed,
    }

    /// <summary>
    ///     Enumeration of available value for sampling strategy
    /// </summary>
    public enum SamplingStrategy
    {
        /// <summary>
        /// Single member, value 0.
        /// </summary>
        standard,
    }

    /// <summary>
    ///     Enumeration of possible server intent value of the database where requests are made against
    /// </summary>
    public enum ServerIntent
    {
        /// <summary>
        /// brand is 0 and is the default server intent.
        /// </summary>
        brand, 
        perform_user, 
        perform_mission, 
        perform_user_data, 
        /// <summary>
        /// sql_tenant is pinned to 4, which is also what it would get from its position after the
        /// four members above. The pin keeps that number if a member is inserted or removed
        /// earlier. Obsolete with false only raises a compiler warning, so code may still use the
        /// member.
        /// </summary>
        [Obsolete("Do not change value, expected externally", false)]
        sql_tenant = 4, 
        /// <summary>
        /// shared and the clone members keep counting on from 4, so they are 5 to 9. Their numbers
        /// depend on every member above them staying in place.
        /// </summary>
        shared, // used by data exporter
        
        perform_user_clone, 
        perform_mission_clone, 
        perform_user_data_clone, 
        shared_clone,
    }

    /// <summary>
    ///     Enumeration of social media platform available for social sharing widgets
    /// </summary>
    public enum SharePlatform
    {
        /// <summary>
        /// Allows sharing of content to Facebook
        /// </summary>
        facebook,
        /// <summary>
        /// Allows sharing of contents to Twitter
        /// </summary>
        twitter
    }

    /// <summary>
    ///     Enumeration of shared link kind
    /// </summary>
    public enum SharedLinkKind
    {
        /// <summary>
        /// Indicates a public view of a single mission for guest user
        /// </summary>
        mission_preview_public,
        /// <summary>
        /// Indicates a mission preview for invited guest user 
        /// </summary>
        mission_preview_adhoc,
    }

    /// <summary>
    ///     Enumeration of possible outcomes for a signal for a major area
    /// </summary>
    public enum SignalArea
    {
        /// <summary>
        /// mission, action and response take 0 to 2 from position, ahead of the pinned values.
        /// </summary>
        mission,
        action,
        response,
        accounts,
        /// <summary>
        /// downloads is pinned to 3, the same value accounts already gets by counting on from
        /// mission = 0. A stored 3 cannot be told apart: casting it back and calling ToString gives
        /// one of the two names, not a fixed one. assets, properties, users and tags continue from
        /// 3 as 4 to 7.
        /// </summary>
        downloads = 3,
        assets,
        properties,
        users,
        tags,
        /// <summary>
        /// The explicit numbers from here on skip 8 and fix each later member to one value. Members
        /// added above this line therefore cannot shift clusters through brandprofilequestions.
        /// </summary>
        clusters = 9,
        audiences = 10,
        legal = 11,
        brands = 12,
        videoshowreels = 13,
        challenges = 14,
        dataexplorer = 15,
        brandprofilequestions = 16,
    }

    /// <summary>
    ///     Enumeration of SignalCategory
    /// </summary>
    public enum SignalCategory
    {
        /// <summary>
        /// All members sit on one line and get positional values, so new categories belong at the
        /// end.
        /// </summary>
        users, missions, reports, dataexports, brands, rewards, assets, cint, legals, dataexplorer
    }

    /// <summary>
    ///     Enumeration of possible privilege value for signal of different types 
    /// </summary>
    public enum SignalPrivilege
    {
        /// <summary>
        /// Privelege applicable for mission signal
        /// </summary>
        mission,
        /// <summary>
        /// Privelege applicable for action signal
        /// </summary>
        action
    }

    /// <summary>
    ///     Enumeration of available contextual spam level value of a user
    /// </summary>
    public enum SpamLevel
    {
        /// <summary>
        /// Indicates spam level has pending determination
        /// </summary>
        pending,
        /// <summary>
        /// Indicates unsensative word in a corpus
        /// </summary>
        safe,
        /// <summary>
        /// Indicates unknown level of spam indication from a corpus
        /// </summary>
        suspicious,
        /// <summary>
        /// Indicates malicious indicator from a corpus
        /// </summary>
        malicious,
    }

    /// <summary>
    ///     Enumeration of step kind managing structure of complexactiongroup
    /// </summary>
    public enum StepKind
    {
        /// <summary>
        /// action is 0 and is the default step kind.
        /// </summary>
        action,
        auto_assign,
        pre_concept
    }

    /// <summary>
    ///     Enumeration of System branded tags
    /// </summary>
    public enum SystemBrandTagKind
    {
        /// <summary>
        /// none is 0, so an unset tag is not a system tag.
        /// </summary>
        none,
        global_country
    }

    /// <summary>
    ///     Enumeration of possible access level options on a template
    /// </summary>
    public enum TemplateAccessLevel { opt_in, everyone, custom }

    /// <summary>
    ///     Enumeration of possible interaction level options on a template
    /// </summary>
    public enum TemplateInteractionLevel { restricted, open }

    /// <summary>
    ///     Enumeration of possible mission kind allowed for a template
    /// </summary>
    public enum TemplateKind { standard, monadic, maxdiff, external_cint, external_cint_monadic }

    /// <summary>
    /// Enumeration of allowed status of a template.
    /// </summary>
    public enum TemplateStatus { draft, published, archived, replaced }

    /// <summary>
    ///     Enumeration of status denoting the current availablity of a tenant
    /// </summary>
    public enum TenantStatus { provisioning, available }

    public enum TrackRewardSort
    {
        /// <summary>
        /// popularity is 0, so an unset sort field sorts by popularity.
        /// </summary>
        popularity,
        alpha,
        low_to_high,
        high_to_low
    }

    /// <summary>
    ///     Enumeration of kind of consumption for a transaction
    /// </summary>
    public enum TransactionConsumptionKind
    { 
        /// <summary>
        /// distribution and swap take 0 and 1 from position. The later pins line up with them.
        /// </summary>
        distribution, 
        swap, 
        /// <summary>
        /// The explicit values resume at 2, so distribution = 0 and swap = 1 keep their positional
        /// numbers. 6 is skipped between adjustment_demo and adjustment_mistake, so a 6 read back
        /// is not a defined member.
        /// </summary>
        adjustment_bonus = 2, 
        adjustment_value = 3, 
        adjustment_demo = 4, 
        adjustment_credit_other = 5, 
        adjustment_mistake = 7, 
        adjustment_debit_other = 8, 
        adjustment_credit_back = 9, 
        adjustment_debit_conversion = 10, 
        adjustment_credit_conversion = 11, 
    }

    /// <summary>
    ///     Enumeration of kind of grant for a transaction
    /// </summary>
    public enum TransactionGrantKind
    {
        /// <summary>
        /// Indicates credits are to be allocated monthly
        /// </summary>
        credits_monthly,
        /// <summary>
        /// Indicates allotments are to be allocated monthly
        /// </summary>
        allotment_monthly,
        /// <summary>
        /// Indicates credits are to be allocated once
        /// </summary>
        credits_discrete,
        /// <summary>
        /// Indicates allotments are to be allocated once
        /// </summary>
        allotment_discrete,
        /// <summary>
        /// Indicates currency is allocated once at a time
        /// </summary>
        currency_discrete,
    }

    /// <summary>
    ///     Enumeration of kind of transactions
    /// </summary>
    public enum TransactionKind
    {
        /// <summary>
        /// new_purchase is 0 and is the default for an unset kind.
        /// </summary>
        new_purchase, addon_purchase, renewal_purchase, conversion
    }

    /// <summary>
    ///     Enumeration of kind of transaction status
    /// </summary>
    public enum TransactionStatus { failed, cleared, refunded, voided };

    /// <summary>
    ///     Enumeration of transfer status
    /// </summary>
    public enum TransferStatus { pending, processing, complete };

    /// <summary>
    ///     Enumeration of kind of map
    /// </summary>
    public enum TutorialMapKind
    {
        /// <summary>
        /// no_map is 0, so an unset TutorialMapKind field means no mapping.
        /// </summary>
        no_map,
        gender,
        birthdate,
        address_zipcode,
        address_state,
        address_city,
        address_1,
        address_2,
        ethnicity
    }

    /// <summary>
    ///     Enumeration of kind of tutorial state
    /// </summary>
    public enum TutorialStatus
    {
        /// <summary>
        /// not_applicable is 0, so an unset status means no tutorial applies.
        /// </summary>
        not_applicable, 
        in_progress, 
        completed
    }

    /// <summary>
    ///     Enumeration of kind of user in the platform
    /// </summary>
    public enum UserKind
    {
        /// <summary>
        /// api is 1. An unset UserKind is standard.
        /// </summary>
        standard, api
    }

    /// <summary>
    ///     Enumeration of expression in which the condition should be run evaluation
    /// </summary>
    public enum UserOperationAnchorExpression
    {
        /// <summary>
        /// Indicates operation is perform based on equal condition
        /// </summary>
        equals,
        /// <summary>
        /// Indicates operation is perform based on greater than condition
        /// </summary>
        greaterthan,
        /// <summary>
        /// Indicates operation is perform based on less than condition
        /// </summary>
        lessthan
    }

    /// <summary>
    ///     Enumeration of anchor type in which the condition should be run evaluation
    /// </summary>
    public enum UserOperationAnchorType
    {
        /// <summary>
        /// Indicates operation is performed regardless of condition
        /// </summary>
        none,
        /// <summary>
        /// Indicates operation is performed base on number of days member registered
        /// </summary>
        daysregistered,
        /// <summary>
        /// Indicates operation is performed base on profile score value
        /// </summary>
        profilescore,
        /// <summary>
        /// Indicates operation is performed based on number of days profile unlocked
        /// </summary>
        daysprofileunlocked
    }

    /// <summary>
    ///     Enumeration of user operation kind
    /// </summary>
    public enum UserOperationType
    {
        /// <summary>
        /// These take 0 and 1 from position.
        /// </summary>
        profilecompletion,
        referral,
        /// <summary>
        /// profilecompletion = 0 and referral = 1 come from position. 2 to 4 hold no member, and
        /// the last two are pinned to 5 and 6.
        /// </summary>
        extendedprofilecompletion = 5,
        coreprofilecompletion = 6,
    }

    /// <summary>
    ///     Enumeration of possible user reward goal status completiong for active reward goals
    /// </summary>
    public enum UserRewardGoalStatus
    {
        /// <summary>
        /// created is 0, so an unset status reads as created.
        /// </summary>
        created,
        updated,
        completed,
    }

    /// <summary>
    ///     Enumeration of kind of trust score assigned by different channels
    /// </summary>
    public enum UserScoreKind
    {
        /// <summary>
        /// unknown is 0 and is the value of an unset score kind.
        /// </summary>
        unknown,
        login,
        registration,
        facebook_login,
        apple_sign_in,
        verification,
        google_login,
    }

    /// <summary>
    ///     Enumeration of kind of user score providing map detail to what provider to use
    /// </summary>
    public enum UserScoreProviderKind
    {
        /// <summary>
        /// google_v3 is 0 and therefore the default provider of an unset field. google_v2 is
        /// declared after it with a higher number.
        /// </summary>
        google_v3,
        maxmind,
        google_v2,
    }

    /// <summary>
    ///     Enumeration of kind of user setting area
    /// </summary>
    public enum UserSettingArea
    {
        /// <summary>
        /// notifications is 0 and is the default setting area.
        /// </summary>
        notifications,
        integration,
        uiweb,
        uinative,
    }

    /// <summary>
    ///     Enumeration of kind of user statuses in the platform
    /// </summary>
    public enum UserStatus
    {
        /// <summary>
        /// Indicates a user as active and can login and perform actions
        /// </summary>
        active,
        /// <summary>
        /// Indicates a user is banned and cannot perform anything
        /// </summary>
        banned,
        /// <summary>
        /// Indicates a user is disabled, cannot perform actions and deleted
        /// </summary>
        disabled,
        /// <summary>
        /// Indicates a user is quarantined be cannot perform actions
        /// </summary>
        quarantined,
    }

    /// <summary>
    ///     Enumeration of kind of user sync version used to handle changes to the user structure
    /// </summary>
    public enum UserSyncVersion
    {
        /// <summary>
        /// Each member's value is its position. Inserting a version anywhere but the end renumbers
        /// every later version.
        /// </summary>
        pre_release,
        perform_split,
        v2019_02_12,
        v2019_12_05,
        v2019_12_10,
        v2019_12_10b,
        v2019_12_10c,
        v2019_12_10d,
        v2019_12_10e,
        perform_distributed,
        /// <summary>
        /// perform_cosmos keeps its slot so that v2021_09_13 and v2022_07_27 keep their numbers.
        /// Members here follow declaration order, so new sync versions go at the end.
        /// </summary>
        [Obsolete("No longer implemented", false)]
        perform_cosmos,
        v2021_09_13,
        v2022_07_27,
    }

    /// <summary>
    ///     Enumeration of kind of user upgrade
    /// </summary>
    public enum UserUpgradeKind
    {
        /// <summary>
        /// With a single member, every value of this type other than 0 is undefined.
        /// </summary>
        user_snapshot
    }

    /// <summary>
    ///     Enumeration of kind of utilizations
    /// </summary>
    public enum UtilizationKind
    {
        /// <summary>
        /// Indicates the utilizationm is based on consumption
        /// </summary>
        consumption,
        /// <summary>
        /// Indicates the utilizationm is based on reconciliation
        /// </summary>
        reconciliation
    }

    /// <summary>
    ///     Enumeration of kind of upload validations
    /// </summary>
    public enum ValidationIntent 
    { 
        /// <summary>
        /// Indicates one file is being upload for either review, eCommercial or validation purpose
        /// </summary>
        Launch, 
        /// <summary>
        /// Indicates multiple images are being uploaded into a single file for the purpose of being rendered in a table
        /// </summary>
        Template 
    }

    /// <summary>
    ///     Enumeration of kind of validations 
    /// </summary>
    public enum ValidationType
    {
        /// <summary>
        /// Indicates validation is of kind none and acts as a flag for abtest or others
        /// </summary>
        none,
        /// <summary>
        /// Indicates validation is of kind email
        /// </summary>
        email,
        /// <summary>
        /// Indicates validation is of kind number
        /// </summary>
        number,
        /// <summary>
        /// Indicates validation is of kind integer
        /// </summary>
        integer,
        /// <summary>
        /// Indicates validation is of kind phone
        /// </summary>
        phone
    }

    /// <summary>
    ///     Enumeration of value kinds used for expression filter values
    /// </summary>
    public enum ValueKind
    {
        /// <summary>
        /// Positional values from 0. Where a value is stored as a number, appending members keeps
        /// existing values.
        /// </summary>
        text,
        boolean,
        integer,
        numeric
    }

    /// <summary>
    ///     Enumeration of kind of verification of a user account
    /// </summary>
    public enum VerificationKind
    {
        /// <summary>
        /// Indicates verification is performed by trulioo
        /// </summary>
        trulioo,
        /// <summary>
        /// Indicates verification is performed by Google Recaptcha
        /// </summary>
        google_recaptcha,
        /// <summary>
        /// Indicates verification is performed by Azure Vision
        /// </summary>
        azure_vision
    }

    /// <summary>
    ///     Enumeration of verification status of a user account
    /// </summary>
    public enum VerificationStatus
    {
        /// <summary>
        /// not_verified is 0, so a new record starts unverified without an explicit assignment.
        /// </summary>
        not_verified,
        requested,
        error,
        approving,
        approved,
        denied,
        duplicate,
        retry_allowed,
        attempted,
        quarantined
    }

    /// <summary>
    ///     Enumeration of available mission and project visibility
    /// </summary>
    public enum Visibility { system, brand, everyone, hidden }

    /// <summary>
    ///     Enumeration of kind of verification using vision
    /// </summary>
    public enum VisionVerificationKind
    {
        /// <summary>
        /// Indicates verification with smile
        /// </summary>
        smile, 
        /// <summary>
        /// Indicates verification without smile
        /// </summary>
        no_smile,
    }

    /// <summary>
    ///     Enumeration of known entitlements to define user's capability of implementing features
    /// </summary>
    public enum WellKnownEntitlements
    {
        /// <summary>
        /// Indicates no entitlement are available
        /// </summary>
        none,

        /// <summary>
        /// Specifies the user has privilege to perform operations on admin features
        /// </summary>
        admin,

        /// <summary>
        /// Specifies the user has privilege to perform operations on high critical admin features
        /// </summary>
        superadmin,

        /// <summary>
        /// Specifies the user has privilege to access tools for spamops
        /// </summary>
        spamoperator,

        /// <summary>
        /// Specifies the user has privilege to run global operations
        /// </summary>
        globalapi,

        /// <summary>
        /// Specifies the user has privilege to run automation
        /// </summary>
        automation,

        /// <summary>
        /// Specifies the user has privilege to impersonate other users
        /// </summary>
        impersonate,

        /// <summary>
        /// Specifies the user has privilege to run automation for maxdiff
        /// </summary>
        automation_maxdiff,

        /// <summary>
        /// Specifies the user has privilege to initialize replication
        /// </summary>
        replicator,
    }

    /// <summary>
    ///     Constants denoting category of advices
    /// </summary>
    public static class WellKnownAdviceCategories
    {
        /// <summary>
        /// Three string constants are declared on one line. They are compile-time constants, so
        /// assemblies that reference them copy the text in at build time. Changing a string here
        /// does not reach an already built caller until it is rebuilt.
        /// </summary>
        public const string piping = "Piping", targeting = "Targeting", rejection_targeting = "Rejection Targeting";
    }

    /// <summary>
    ///     Enumeration of known error codes for api responses
    /// </summary>
    public enum WellKnownErrorCodes
    { 
        /// <summary>
        /// These numbers are the codes themselves, not positions, and the groups are spaced apart:
        /// 2xx security, 5xxx onboarding, 6000 answer data, 7000 member rewards. New codes need an
        /// explicit value so they do not take the next free number after 7000.
        /// </summary>
        security_forbidden_country_ip = 201,
        security_forbidden_banned_ip = 202,
        security_blocked_browser = 203, 
        onboarding_trap_warning = 5001,
        onboarding_trap_banned = 5002,
        invalid_answer_correlation_data = 6000,
        memberrewards_disabled = 7000,
    }
}
