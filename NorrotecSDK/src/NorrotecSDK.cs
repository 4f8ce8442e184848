using Newtonsoft.Json;
using RestSharp;
using RestSharp.Serializers;
using Norrotec.SDK.Endpoints;
using Norrotec.SDK.Exceptions;
using Norrotec.SDK.Interface;
using Norrotec.SDK.Model;
using Norrotec.SDK.Security;
using Norrotec.SDK.Serialization;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;

namespace Norrotec.SDK {
    /// <summary>
    /// SDK entry point for Norrotec API
    /// </summary>
    /// 
    public class NorrotecSDK {


        /// <summary>
        /// This is a public const, so its value is copied into compiled callers; code built against
        /// it must be rebuilt to pick up a changed value. The constructors also use it when no base
        /// URL is given or when the given one is null.
        /// </summary>
        public const String API_BASE_URL  = "https://api.research-platform.example/api";
        /// <summary>
        /// The names of the key header and the signature header. They are sent together or not at
        /// all; see GenerateAuthorizationHeader.
        /// </summary>
        protected const String API_PARAM_KEY = "x-api-key";
        protected const String API_PARAM_SIG = "x-api-signature";


        /// <summary>
        /// The value is in milliseconds and has no validation; the zero and negative cases are
        /// handled as described in ExecuteAsync.
        /// </summary>
        public int AsyncTimeoutMillisecond;
        public String BaseUrl;
        public string ApplicationKey;
        public string ApplicationSecret;
        public string CustomUserAgent;
        /// <summary>
        /// This property can be set to null, which AddCustomHeaders treats the same as an empty
        /// list.
        /// </summary>
        public List<KeyValuePair<String, String>> CustomHeaders { get; set; }

        protected HashedTimeSignatureGenerator SignatureGenerator { get; set; }
        protected internal Dictionary<string, Object> InstanceCache { get; set; }


        #region General Endpoints

        /// <summary>
        /// Access to the GlobalSetting endpoints
        /// </summary>
        public GlobalSettingEndpoint GlobalSetting;
        /// <summary>
        /// Access to the Country endpoints
        /// </summary>
        public CountryEndpoint Country;
        /// <summary>
        /// Access to the TwilioNumber endpoints
        /// </summary>
        public TwilioNumberEndpoint TwilioNumber;
        /// <summary>
        /// Access to the State endpoints
        /// </summary>
        public StateEndpoint State;
        /// <summary>
        /// Access to the Language endpoints
        /// </summary>
        public LanguageEndpoint Language;
        /// <summary>
        /// Access to the LanguageToken endpoints
        /// </summary>
        public LanguageTokenEndpoint LanguageToken;
        /// <summary>
        /// Access to the Translation endpoints
        /// </summary>
        public TranslationEndpoint Translation;
        /// <summary>
        /// Access to the Legal endpoints
        /// </summary>
        public LegalEndpoint Legal;
        /// <summary>
        /// Access to the Quota endpoints
        /// </summary>
        public QuotaEndpoint Quota;
        /// <summary>
        /// Access to the QuotaField endpoints
        /// </summary>
        public QuotaFieldEndpoint QuotaField;
        /// <summary>
        /// Access to the QuotaEntry endpoints
        /// </summary>
        public QuotaEntryEndpoint QuotaEntry;
        /// <summary>
        /// Access to the Vertical endpoints
        /// </summary>
        public VerticalEndpoint Vertical;
        /// <summary>
        /// Access to the TemplateCategory endpoints
        /// </summary>
        public TemplateCategoryEndpoint TemplateCategory;
        /// <summary>
        /// Access to the Template endpoints
        /// </summary>
        public TemplateEndpoint Template;
        /// <summary>
        /// Access to the TemplateConfiguration endpoints
        /// </summary>
        public TemplateConfigurationEndpoint TemplateConfiguration;
        /// <summary>
        /// Access to the TemplateConfigurationAction endpoints
        /// </summary>
        public TemplateConfigurationActionEndpoint TemplateConfigurationAction;
        /// <summary>
        /// Access to the TemplateMetric endpoints
        /// </summary>
        public TemplateMetricEndpoint TemplateMetric;
        /// <summary>
        /// Access to the MissionTokenTranslation endpoints
        /// </summary>
        public MissionTokenTranslationEndpoint MissionTokenTranslation;
        /// <summary>
        /// Access to the BlacklistedIP endpoints
        /// </summary>
        public BlacklistedIPEndpoint BlacklistedIP;
        /// <summary>
        /// Access to the LegalOptIn endpoints
        /// </summary>
        public LegalOptInEndpoint LegalOptIn;
        /// <summary>
        /// Access to the LegalOptOut endpoints
        /// </summary>
        public LegalOptOutEndpoint LegalOptOut;
        /// <summary>
        /// Access to the UserStatusHistory endpoints
        /// </summary>
        public UserStatusHistoryEndpoint UserStatusHistory;
        /// <summary>
        /// Access to the ClientContent endpoints
        /// </summary>
        public ClientContentEndpoint ClientContent;
        /// <summary>
        /// Access to the Announcement endpoints
        /// </summary>
        public AnnouncementEndpoint Announcement;
        /// <summary>
        /// Access to the BrandType endpoints
        /// </summary>
        public BrandTypeEndpoint BrandType;
        /// <summary>
        /// Access to the Charity endpoints
        /// </summary>
        public CharityEndpoint Charity;
        /// <summary>
        /// Access to the BlogStatus endpoints
        /// </summary>
        public BlogStatusEndpoint BlogStatus;
        /// <summary>
        /// Access to the ChildStatus endpoints
        /// </summary>
        public ChildStatusEndpoint ChildStatus;
        /// <summary>
        /// Access to the IncomeLevel endpoints
        /// </summary>
        public IncomeLevelEndpoint IncomeLevel;
        /// <summary>
        /// Access to the RegionClassification endpoints
        /// </summary>
        public RegionClassificationEndpoint RegionClassification;
        /// <summary>
        /// Access to the Region endpoints
        /// </summary>
        public RegionEndpoint Region;
        /// <summary>
        /// Access to the AgeClassification endpoints
        /// </summary>
        public AgeClassificationEndpoint AgeClassification;
        /// <summary>
        /// Access to the AgeGroup endpoints
        /// </summary>
        public AgeGroupEndpoint AgeGroup;
        /// <summary>
        /// Access to the ComputingDevice endpoints
        /// </summary>
        public ComputingDeviceEndpoint ComputingDevice;
        /// <summary>
        /// Access to the Ethnicity endpoints
        /// </summary>
        public EthnicityEndpoint Ethnicity;
        /// <summary>
        /// Access to the EthnicityCultural endpoints
        /// </summary>
        public EthnicityCulturalEndpoint EthnicityCultural;
        /// <summary>
        /// Access to the Education endpoints
        /// </summary>
        public EducationEndpoint Education;
        /// <summary>
        /// Access to the Household endpoints
        /// </summary>
        public HouseholdEndpoint Household;
        /// <summary>
        /// Access to the Employment endpoints
        /// </summary>
        public EmploymentEndpoint Employment;
        /// <summary>
        /// Access to the Relationship endpoints
        /// </summary>
        public RelationshipEndpoint Relationship;
        /// <summary>
        /// Access to the Parenting endpoints
        /// </summary>
        public ParentingEndpoint Parenting;
        /// <summary>
        /// Access to the MonadicMetric endpoints
        /// </summary>
        public MonadicMetricEndpoint MonadicMetric;
        /// <summary>
        /// Access to the MaxDiffMetric endpoints
        /// </summary>
        public MaxDiffMetricEndpoint MaxDiffMetric;
        /// <summary>
        /// Access to the Report endpoints
        /// </summary>
        public ReportEndpoint Report;
        /// <summary>
        /// Access to the DataExport endpoints
        /// </summary>
        public DataExportEndpoint DataExport;
        /// <summary>
        /// Access to the DataExportRequest endpoints
        /// </summary>
        public DataExportRequestEndpoint DataExportRequest;
        /// <summary>
        /// Access to the Industry endpoints
        /// </summary>
        public IndustryEndpoint Industry;
        /// <summary>
        /// Access to the IndustryTitle endpoints
        /// </summary>
        public IndustryTitleEndpoint IndustryTitle;
        /// <summary>
        /// Access to the Topic endpoints
        /// </summary>
        public TopicEndpoint Topic;
        /// <summary>
        /// Access to the CostTier endpoints
        /// </summary>
        public CostTierEndpoint CostTier;
        /// <summary>
        /// Access to the CostTierConversion endpoints
        /// </summary>
        public CostTierConversionEndpoint CostTierConversion;
        /// <summary>
        /// Access to the GlobalCostTier endpoints
        /// </summary>
        public GlobalCostTierEndpoint GlobalCostTier;
        /// <summary>
        /// Access to the UserProperty endpoints
        /// </summary>
        public UserPropertyEndpoint UserProperty;
        /// <summary>
        /// Access to the UserPropertyChoice endpoints
        /// </summary>
        public UserPropertyChoiceEndpoint UserPropertyChoice;
        /// <summary>
        /// Access to the BrandProperty endpoints
        /// </summary>
        public BrandPropertyEndpoint BrandProperty;
        /// <summary>
        /// Access to the BrandPropertyChoice endpoints
        /// </summary>
        public BrandPropertyChoiceEndpoint BrandPropertyChoice;
        /// <summary>
        /// Access to the BrandTag endpoints
        /// </summary>
        public BrandTagEndpoint BrandTag;
        /// <summary>
        /// Access to the ActionConfig endpoints
        /// </summary>
        public ActionConfigEndpoint ActionConfig;
        /// <summary>
        /// Access to the Asset endpoints
        /// </summary>
        public AssetEndpoint Asset;
        /// <summary>
        /// Access to the AssetThumb endpoints
        /// </summary>
        public AssetThumbEndpoint AssetThumb;
        /// <summary>
        /// Access to the DimensionConfig endpoints
        /// </summary>
        public DimensionConfigEndpoint DimensionConfig;
        /// <summary>
        /// Access to the Track endpoints
        /// </summary>
        public TrackEndpoint Track;
        /// <summary>
        /// Access to the RewardGroup endpoints
        /// </summary>
        public RewardGroupEndpoint RewardGroup;
        /// <summary>
        /// Access to the TrackReward endpoints
        /// </summary>
        public TrackRewardEndpoint TrackReward;
        /// <summary>
        /// Access to the User endpoints
        /// </summary>
        public UserEndpoint User;
        /// <summary>
        /// Access to the UserAddress endpoints
        /// </summary>
        public UserAddressEndpoint UserAddress;
        /// <summary>
        /// Access to the UserPropertyValue endpoints
        /// </summary>
        public UserPropertyValueEndpoint UserPropertyValue;
        /// <summary>
        /// Access to the UserAttribute endpoints
        /// </summary>
        public UserAttributeEndpoint UserAttribute;
        /// <summary>
        /// Access to the UserPresence endpoints
        /// </summary>
        public UserPresenceEndpoint UserPresence;
        /// <summary>
        /// Access to the UserLanguage endpoints
        /// </summary>
        public UserLanguageEndpoint UserLanguage;
        /// <summary>
        /// Access to the UserOperationOffer endpoints
        /// </summary>
        public UserOperationOfferEndpoint UserOperationOffer;
        /// <summary>
        /// Access to the UserProfile endpoints
        /// </summary>
        public UserProfileEndpoint UserProfile;
        /// <summary>
        /// Access to the UserTrack endpoints
        /// </summary>
        public UserTrackEndpoint UserTrack;
        /// <summary>
        /// Access to the UserTrackAdjustment endpoints
        /// </summary>
        public UserTrackAdjustmentEndpoint UserTrackAdjustment;
        /// <summary>
        /// Access to the UserTrackReward endpoints
        /// </summary>
        public UserTrackRewardEndpoint UserTrackReward;
        /// <summary>
        /// Access to the UserTopic endpoints
        /// </summary>
        public UserTopicEndpoint UserTopic;
        /// <summary>
        /// Access to the UserSetting endpoints
        /// </summary>
        public UserSettingEndpoint UserSetting;
        /// <summary>
        /// Access to the UserSettingTemplate endpoints
        /// </summary>
        public UserSettingTemplateEndpoint UserSettingTemplate;
        /// <summary>
        /// Access to the IncentiveProgram endpoints
        /// </summary>
        public IncentiveProgramEndpoint IncentiveProgram;
        /// <summary>
        /// Access to the IncentiveProgramUser endpoints
        /// </summary>
        public IncentiveProgramUserEndpoint IncentiveProgramUser;
        /// <summary>
        /// Access to the IncentiveProgramInvitation endpoints
        /// </summary>
        public IncentiveProgramInvitationEndpoint IncentiveProgramInvitation;
        /// <summary>
        /// Access to the MemberReferral endpoints
        /// </summary>
        public MemberReferralEndpoint MemberReferral;
        /// <summary>
        /// Access to the MemberReferralPoint endpoints
        /// </summary>
        public MemberReferralPointEndpoint MemberReferralPoint;
        /// <summary>
        /// Access to the TrackChallenge endpoints
        /// </summary>
        public TrackChallengeEndpoint TrackChallenge;
        /// <summary>
        /// Access to the UserTrackChallenge endpoints
        /// </summary>
        public UserTrackChallengeEndpoint UserTrackChallenge;
        /// <summary>
        /// Access to the ExternalAudience endpoints
        /// </summary>
        public ExternalAudienceEndpoint ExternalAudience;
        /// <summary>
        /// Access to the ExternalAudienceManager endpoints
        /// </summary>
        public ExternalAudienceManagerEndpoint ExternalAudienceManager;
        /// <summary>
        /// Access to the Partner endpoints
        /// </summary>
        public PartnerEndpoint Partner;
        /// <summary>
        /// Access to the PartnerSetting endpoints
        /// </summary>
        public PartnerSettingEndpoint PartnerSetting;
        /// <summary>
        /// Access to the PartnerUser endpoints
        /// </summary>
        public PartnerUserEndpoint PartnerUser;
        /// <summary>
        /// Access to the PartnerWebhookLog endpoints
        /// </summary>
        public PartnerWebhookLogEndpoint PartnerWebhookLog;
        /// <summary>
        /// Access to the PartnerResponse endpoints
        /// </summary>
        public PartnerResponseEndpoint PartnerResponse;
        /// <summary>
        /// Access to the Verification endpoints
        /// </summary>
        public VerificationEndpoint Verification;
        /// <summary>
        /// Access to the PerformanceTier endpoints
        /// </summary>
        public PerformanceTierEndpoint PerformanceTier;
        /// <summary>
        /// Access to the PerformanceTierConfig endpoints
        /// </summary>
        public PerformanceTierConfigEndpoint PerformanceTierConfig;
        /// <summary>
        /// Access to the BrandSettingSlot endpoints
        /// </summary>
        public BrandSettingSlotEndpoint BrandSettingSlot;
        /// <summary>
        /// Access to the Brand endpoints
        /// </summary>
        public BrandEndpoint Brand;
        /// <summary>
        /// Access to the BrandPropertyValue endpoints
        /// </summary>
        public BrandPropertyValueEndpoint BrandPropertyValue;
        /// <summary>
        /// Access to the BrandIndustry endpoints
        /// </summary>
        public BrandIndustryEndpoint BrandIndustry;
        /// <summary>
        /// Access to the BrandQuota endpoints
        /// </summary>
        public BrandQuotaEndpoint BrandQuota;
        /// <summary>
        /// Access to the BrandTemplate endpoints
        /// </summary>
        public BrandTemplateEndpoint BrandTemplate;
        /// <summary>
        /// Access to the BrandClusterGroup endpoints
        /// </summary>
        public BrandClusterGroupEndpoint BrandClusterGroup;
        /// <summary>
        /// Access to the BrandAgeClassification endpoints
        /// </summary>
        public BrandAgeClassificationEndpoint BrandAgeClassification;
        /// <summary>
        /// Access to the BrandRegionClassification endpoints
        /// </summary>
        public BrandRegionClassificationEndpoint BrandRegionClassification;
        /// <summary>
        /// Access to the BrandCluster endpoints
        /// </summary>
        public BrandClusterEndpoint BrandCluster;
        /// <summary>
        /// Access to the BrandClusterInvite endpoints
        /// </summary>
        public BrandClusterInviteEndpoint BrandClusterInvite;
        /// <summary>
        /// Access to the BrandTopic endpoints
        /// </summary>
        public BrandTopicEndpoint BrandTopic;
        /// <summary>
        /// Access to the BrandTopicCover endpoints
        /// </summary>
        public BrandTopicCoverEndpoint BrandTopicCover;
        /// <summary>
        /// Access to the BrandSettingTemplate endpoints
        /// </summary>
        public BrandSettingTemplateEndpoint BrandSettingTemplate;
        /// <summary>
        /// Access to the BrandSetting endpoints
        /// </summary>
        public BrandSettingEndpoint BrandSetting;
        /// <summary>
        /// Access to the BrandUser endpoints
        /// </summary>
        public BrandUserEndpoint BrandUser;
        /// <summary>
        /// Access to the BrandUserUploadHistory endpoints
        /// </summary>
        public BrandUserUploadHistoryEndpoint BrandUserUploadHistory;
        /// <summary>
        /// Access to the BrandProfileQuestion endpoints
        /// </summary>
        public BrandProfileQuestionEndpoint BrandProfileQuestion;
        /// <summary>
        /// Access to the AssetTranscript endpoints
        /// </summary>
        public AssetTranscriptEndpoint AssetTranscript;
        /// <summary>
        /// Access to the VideoShowReel endpoints
        /// </summary>
        public VideoShowReelEndpoint VideoShowReel;
        /// <summary>
        /// Access to the VideoShowReelGroup endpoints
        /// </summary>
        public VideoShowReelGroupEndpoint VideoShowReelGroup;
        /// <summary>
        /// Access to the TargetProfile endpoints
        /// </summary>
        public TargetProfileEndpoint TargetProfile;
        /// <summary>
        /// Access to the Project endpoints
        /// </summary>
        public ProjectEndpoint Project;
        /// <summary>
        /// Access to the ProjectUser endpoints
        /// </summary>
        public ProjectUserEndpoint ProjectUser;
        /// <summary>
        /// Access to the ProjectLabel endpoints
        /// </summary>
        public ProjectLabelEndpoint ProjectLabel;
        /// <summary>
        /// Access to the Mission endpoints
        /// </summary>
        public MissionEndpoint Mission;
        /// <summary>
        /// Access to the Phase endpoints
        /// </summary>
        public PhaseEndpoint Phase;
        /// <summary>
        /// Access to the Step endpoints
        /// </summary>
        public StepEndpoint Step;
        /// <summary>
        /// Access to the StepResponse endpoints
        /// </summary>
        public StepResponseEndpoint StepResponse;
        /// <summary>
        /// Access to the MissionTranslation endpoints
        /// </summary>
        public MissionTranslationEndpoint MissionTranslation;
        /// <summary>
        /// Access to the Tutorial endpoints
        /// </summary>
        public TutorialEndpoint Tutorial;
        /// <summary>
        /// Access to the TutorialResponse endpoints
        /// </summary>
        public TutorialResponseEndpoint TutorialResponse;
        /// <summary>
        /// Access to the Action endpoints
        /// </summary>
        public ActionEndpoint Action;
        /// <summary>
        /// Access to the ActionSettingTemplate endpoints
        /// </summary>
        public ActionSettingTemplateEndpoint ActionSettingTemplate;
        /// <summary>
        /// Access to the ActionSetting endpoints
        /// </summary>
        public ActionSettingEndpoint ActionSetting;
        /// <summary>
        /// Access to the ActionPrototype endpoints
        /// </summary>
        public ActionPrototypeEndpoint ActionPrototype;
        /// <summary>
        /// Access to the Package endpoints
        /// </summary>
        public PackageEndpoint Package;
        /// <summary>
        /// Access to the PackageCredit endpoints
        /// </summary>
        public PackageCreditEndpoint PackageCredit;
        /// <summary>
        /// Access to the PackageRestriction endpoints
        /// </summary>
        public PackageRestrictionEndpoint PackageRestriction;
        /// <summary>
        /// Access to the PackageConsumption endpoints
        /// </summary>
        public PackageConsumptionEndpoint PackageConsumption;
        /// <summary>
        /// Access to the Sampling endpoints
        /// </summary>
        public SamplingEndpoint Sampling;
        /// <summary>
        /// Access to the SamplingBundle endpoints
        /// </summary>
        public SamplingBundleEndpoint SamplingBundle;
        /// <summary>
        /// Access to the SamplingBundleItem endpoints
        /// </summary>
        public SamplingBundleItemEndpoint SamplingBundleItem;
        /// <summary>
        /// Access to the SamplingBundleItemAction endpoints
        /// </summary>
        public SamplingBundleItemActionEndpoint SamplingBundleItemAction;
        /// <summary>
        /// Access to the SamplingContract endpoints
        /// </summary>
        public SamplingContractEndpoint SamplingContract;
        /// <summary>
        /// Access to the SamplingProduct endpoints
        /// </summary>
        public SamplingProductEndpoint SamplingProduct;
        /// <summary>
        /// Access to the SamplingPackage endpoints
        /// </summary>
        public SamplingPackageEndpoint SamplingPackage;
        /// <summary>
        /// Access to the SamplingPackageItem endpoints
        /// </summary>
        public SamplingPackageItemEndpoint SamplingPackageItem;
        /// <summary>
        /// Access to the SamplingParticipant endpoints
        /// </summary>
        public SamplingParticipantEndpoint SamplingParticipant;
        /// <summary>
        /// Access to the SamplingParticipantBundle endpoints
        /// </summary>
        public SamplingParticipantBundleEndpoint SamplingParticipantBundle;
        /// <summary>
        /// Access to the MissionResponse endpoints
        /// </summary>
        public MissionResponseEndpoint MissionResponse;
        /// <summary>
        /// Access to the ActionResponse endpoints
        /// </summary>
        public ActionResponseEndpoint ActionResponse;
        /// <summary>
        /// Access to the ActionResponseFeedback endpoints
        /// </summary>
        public ActionResponseFeedbackEndpoint ActionResponseFeedback;
        /// <summary>
        /// Access to the ActionResponseAnswer endpoints
        /// </summary>
        public ActionResponseAnswerEndpoint ActionResponseAnswer;
        /// <summary>
        /// Access to the ActionRemark endpoints
        /// </summary>
        public ActionRemarkEndpoint ActionRemark;
        /// <summary>
        /// Access to the ActionRemarkFeedback endpoints
        /// </summary>
        public ActionRemarkFeedbackEndpoint ActionRemarkFeedback;
        /// <summary>
        /// Access to the ActionRemarkReply endpoints
        /// </summary>
        public ActionRemarkReplyEndpoint ActionRemarkReply;
        /// <summary>
        /// Access to the ActionRemarkReplyFeedback endpoints
        /// </summary>
        public ActionRemarkReplyFeedbackEndpoint ActionRemarkReplyFeedback;
        /// <summary>
        /// Access to the Interaction endpoints
        /// </summary>
        public InteractionEndpoint Interaction;
        /// <summary>
        /// Access to the Attribution endpoints
        /// </summary>
        public AttributionEndpoint Attribution;
        /// <summary>
        /// Access to the Transaction endpoints
        /// </summary>
        public TransactionEndpoint Transaction;
        /// <summary>
        /// Access to the TransactionGrant endpoints
        /// </summary>
        public TransactionGrantEndpoint TransactionGrant;
        /// <summary>
        /// Access to the TransactionGrantAllotment endpoints
        /// </summary>
        public TransactionGrantAllotmentEndpoint TransactionGrantAllotment;
        /// <summary>
        /// Access to the TransactionConsumption endpoints
        /// </summary>
        public TransactionConsumptionEndpoint TransactionConsumption;
        /// <summary>
        /// Access to the TransactionConsumptionAllotment endpoints
        /// </summary>
        public TransactionConsumptionAllotmentEndpoint TransactionConsumptionAllotment;
        /// <summary>
        /// Access to the CreditUtilization endpoints
        /// </summary>
        public CreditUtilizationEndpoint CreditUtilization;
        /// <summary>
        /// Access to the AllotmentUtilization endpoints
        /// </summary>
        public AllotmentUtilizationEndpoint AllotmentUtilization;
        /// <summary>
        /// Access to the CurrencyUtilization endpoints
        /// </summary>
        public CurrencyUtilizationEndpoint CurrencyUtilization;
        /// <summary>
        /// Access to the WebHookConsumer endpoints
        /// </summary>
        public WebHookConsumerEndpoint WebHookConsumer;
        /// <summary>
        /// Access to the WebHookSelection endpoints
        /// </summary>
        public WebHookSelectionEndpoint WebHookSelection;
        /// <summary>
        /// Access to the WebHookEvent endpoints
        /// </summary>
        public WebHookEventEndpoint WebHookEvent;
        /// <summary>
        /// Access to the ApiAudit endpoints
        /// </summary>
        public ApiAuditEndpoint ApiAudit;
        /// <summary>
        /// Access to the MigrateLog endpoints
        /// </summary>
        public MigrateLogEndpoint MigrateLog;
        /// <summary>
        /// Access to the MigrateLogDetail endpoints
        /// </summary>
        public MigrateLogDetailEndpoint MigrateLogDetail;
        /// <summary>
        /// Access to the SyncLog endpoints
        /// </summary>
        public SyncLogEndpoint SyncLog;
        /// <summary>
        /// Access to the Digest endpoints
        /// </summary>
        public DigestEndpoint Digest;
        /// <summary>
        /// Access to the BrandInvite endpoints
        /// </summary>
        public BrandInviteEndpoint BrandInvite;
        /// <summary>
        /// Access to the CintCountry endpoints
        /// </summary>
        public CintCountryEndpoint CintCountry;
        /// <summary>
        /// Access to the CintRegionType endpoints
        /// </summary>
        public CintRegionTypeEndpoint CintRegionType;
        /// <summary>
        /// Access to the CintRegion endpoints
        /// </summary>
        public CintRegionEndpoint CintRegion;
        /// <summary>
        /// Access to the CintQuestion endpoints
        /// </summary>
        public CintQuestionEndpoint CintQuestion;
        /// <summary>
        /// Access to the CintAnswer endpoints
        /// </summary>
        public CintAnswerEndpoint CintAnswer;
        /// <summary>
        /// Access to the CintQuestionCountry endpoints
        /// </summary>
        public CintQuestionCountryEndpoint CintQuestionCountry;
        /// <summary>
        /// Access to the CintAnswerQuestionCountry endpoints
        /// </summary>
        public CintAnswerQuestionCountryEndpoint CintAnswerQuestionCountry;
        /// <summary>
        /// Access to the CintCountryLanguage endpoints
        /// </summary>
        public CintCountryLanguageEndpoint CintCountryLanguage;
        /// <summary>
        /// Access to the BrandCintCountry endpoints
        /// </summary>
        public BrandCintCountryEndpoint BrandCintCountry;
        /// <summary>
        /// Access to the CintFieldEstimate endpoints
        /// </summary>
        public CintFieldEstimateEndpoint CintFieldEstimate;
        /// <summary>
        /// Access to the SharedLink endpoints
        /// </summary>
        public SharedLinkEndpoint SharedLink;
        /// <summary>
        /// Access to the PromotionProgram endpoints
        /// </summary>
        public PromotionProgramEndpoint PromotionProgram;
        /// <summary>
        /// Access to the PromotionProgramUser endpoints
        /// </summary>
        public PromotionProgramUserEndpoint PromotionProgramUser;
        /// <summary>
        /// Access to the CintPrice endpoints
        /// </summary>
        public CintPriceEndpoint CintPrice;
        /// <summary>
        /// Access to the CintQuality endpoints
        /// </summary>
        public CintQualityEndpoint CintQuality;
        /// <summary>
        /// Access to the ProfilingQuestionTier endpoints
        /// </summary>
        public ProfilingQuestionTierEndpoint ProfilingQuestionTier;
        /// <summary>
        /// Access to the ProfilingQuestion endpoints
        /// </summary>
        public ProfilingQuestionEndpoint ProfilingQuestion;
        /// <summary>
        /// Access to the ProfilingQuestionConfiguration endpoints
        /// </summary>
        public ProfilingQuestionConfigurationEndpoint ProfilingQuestionConfiguration;
        /// <summary>
        /// Access to the ProfilingQuestionConfigurationAction endpoints
        /// </summary>
        public ProfilingQuestionConfigurationActionEndpoint ProfilingQuestionConfigurationAction;
        /// <summary>
        /// Access to the MaxDiffPermutationSet endpoints
        /// </summary>
        public MaxDiffPermutationSetEndpoint MaxDiffPermutationSet;
        /// <summary>
        /// Access to the InterfaceConfigGlobal endpoints
        /// </summary>
        public InterfaceConfigGlobalEndpoint InterfaceConfigGlobal;
        /// <summary>
        /// Access to the InterfaceConfigBrand endpoints
        /// </summary>
        public InterfaceConfigBrandEndpoint InterfaceConfigBrand;
        /// <summary>
        /// Access to the UserTrackRewardGoal endpoints
        /// </summary>
        public UserTrackRewardGoalEndpoint UserTrackRewardGoal;
        /// <summary>
        /// Access to the MissionCleanRequest endpoints
        /// </summary>
        public MissionCleanRequestEndpoint MissionCleanRequest;
        /// <summary>
        /// Access to the AIUserInput endpoints
        /// </summary>
        public AIUserInputEndpoint AIUserInput;
        /// <summary>
        /// Access to the AIPrompt endpoints
        /// </summary>
        public AIPromptEndpoint AIPrompt;
        /// <summary>
        /// Access to the AIUserPrompt endpoints
        /// </summary>
        public AIUserPromptEndpoint AIUserPrompt;
        /// <summary>
        /// Access to the AIFeedback endpoints
        /// </summary>
        public AIFeedbackEndpoint AIFeedback;
        #endregion

        #region Manual Endpoints

        /// <summary>
        /// Access to the Auth endpoints
        /// </summary>
        public AuthEndpoint Auth;
        /// <summary>
        /// Access to the OAuth endpoints
        /// </summary>
        public OAuthEndpoint OAuth;
        /// <summary>
        /// Access to the Insights endpoints
        /// </summary>
        public InsightsEndpoint Insights;
        /// <summary>
        /// Access to the Gift endpoints
        /// </summary>
        public GiftEndpoint Gifts;
        /// <summary>
        /// Access to the Cint endpoints
        /// </summary>
        public CintEndpoint Cint;
        /// <summary>
        /// Access to the Server endpoints
        /// </summary>
        public ServerEndpoint Server;
        /// <summary>
        /// Access to the MaxDiffLease endpoints
        /// </summary>
        public MaxDiffLeaseEndpoint MaxDiffLease;
        /// <summary>
        /// Access to the Replication endpoints
        /// </summary>
        public ReplicationEndpoint Replication;
        /// <summary>
        /// Access to the ProtocolRedeem endpoints
        /// </summary>
        public ProtocolRedeemEndpoint ProtocolRedeem;
        /// <summary>
        /// Access to the ProtocolRespond endpoints
        /// </summary>
        public ProtocolRespondEndpoint ProtocolRespond;
        /// <summary>
        /// Access to the ProtocolEngage endpoints
        /// </summary>
        public ProtocolEngageEndpoint ProtocolEngage;
        /// <summary>
        /// Access to the ProtocolAuthorize endpoints
        /// </summary>
        public ProtocolAuthorizeEndpoint ProtocolAuthorize;
        /// <summary>
        /// Access to the ProtocolRegister endpoints
        /// </summary>
        public ProtocolRegisterEndpoint ProtocolRegister;
        /// <summary>
        /// Access to the ProtocolChallenge endpoints
        /// </summary>
        public ProtocolChallengeEndpoint ProtocolChallenge;
        /// <summary>
        /// Access to the Wochit endpoints
        /// </summary>
        public WochitEndpoint Wochit;
        /// <summary>
        /// Access to the ExternalLinkRespondentRequest endpoints
        /// </summary>
        public ExternalLinkRespondentRequestEndpoint ExternalLinkRespondentRequest;
        /// <summary>
        /// Access to the AIScreenerGeneratorEndpoint endpoints
        /// </summary>
        public AIScreenerGeneratorEndpoint AIScreenerGeneratorEndpoint;
        #endregion

        #region Constructors
        /// <summary>
		/// Initializes a new instance of the <see cref="T:Norrotec.SDK.NorrotecSDK"/> class for use with no authentication.
		/// </summary>
		/// <param name="baseUrl">Base URL.</param>
        public NorrotecSDK(String baseUrl)
            : this(String.Empty, String.Empty, baseUrl)
        { }


		/// <summary>
		/// Initializes a new instance of the <see cref="T:Norrotec.SDK.NorrotecSDK"/> class with default base url.
		/// </summary>
		/// <param name="applicationKey">Application key.</param>
		/// <param name="applicationSecret">Application secret.</param>
        public NorrotecSDK(string applicationKey, string applicationSecret)
            : this(applicationKey, applicationSecret, API_BASE_URL)
        { }


        /// <summary>
        /// Initializes a new instance of the <see cref="T:Norrotec.SDK.NorrotecSDK"/> class with default base url.
        /// </summary>
        /// <param name="authInfo">Key and Secret Pair for authentication</param>
        public NorrotecSDK(NorrotecAuthInfo authInfo)
            : this(authInfo.ApiKey, authInfo.ApiSecret, API_BASE_URL)
        { }


        /// <summary>
        /// Initializes a new instance of the <see cref="T:Norrotec.SDK.NorrotecSDK"/> class.
        /// </summary>
        /// <param name="authInfo">Key and Secret Pair for authentication</param>
        /// <param name="baseUrl">Base URL.</param>
        public NorrotecSDK(NorrotecAuthInfo authInfo, string baseUrl)
            : this(authInfo.ApiKey, authInfo.ApiSecret, baseUrl)
        { }


        /// <summary>
		/// Initializes a new instance of the <see cref="T:Norrotec.SDK.NorrotecSDK"/> class.
		/// </summary>
		/// <param name="applicationKey">Application key.</param>
		/// <param name="applicationSecret">Application secret.</param>
		/// <param name="baseUrl">Base URL.</param>
        public NorrotecSDK(string applicationKey, string applicationSecret, string baseUrl)
		{
			// All instance state is assigned before the endpoint constructors run, because each
			// endpoint is handed this while construction is still in progress.
			this.CustomHeaders = new List<KeyValuePair<string, string>> ();
			this.SignatureGenerator = new HashedTimeSignatureGenerator ();
            // 40 seconds is 40,000 milliseconds. Only the ExecuteAsync overloads read this value;
            // Execute does not.
            this.AsyncTimeoutMillisecond = (int)TimeSpan.FromSeconds(40).TotalMilliseconds;

			this.ApplicationKey = applicationKey;
			this.ApplicationSecret = applicationSecret;

			// Only null falls back to the default URL. An empty or malformed string is kept and
			// fails later, when PrepareRequest parses it.
			if (baseUrl == null) { baseUrl = API_BASE_URL; }
            this.BaseUrl = baseUrl;
			this.InstanceCache = new Dictionary<string, object> ();

            // Core endpoints are built before manual ones. Both methods are virtual and called
            // from the constructor, so a derived override runs before the derived class's own
            // constructor body and cannot rely on its own fields being set yet.
            this.ConstructCoreEndpoints ();
            this.ConstructManualEndpoints();
        }
        #endregion


        #region Endpoint Constructors
        /// <summary>
        /// Each endpoint field is assigned exactly once here. An override that does not call this
        /// base method leaves every field it does not set itself null.
        /// </summary>
        protected virtual void ConstructCoreEndpoints()
        {
			this.GlobalSetting = new GlobalSettingEndpoint(this);
			this.Country = new CountryEndpoint(this);
			this.TwilioNumber = new TwilioNumberEndpoint(this);
			this.State = new StateEndpoint(this);
			this.Language = new LanguageEndpoint(this);
			this.LanguageToken = new LanguageTokenEndpoint(this);
			this.Translation = new TranslationEndpoint(this);
			this.Legal = new LegalEndpoint(this);
			this.Quota = new QuotaEndpoint(this);
			this.QuotaField = new QuotaFieldEndpoint(this);
			this.QuotaEntry = new QuotaEntryEndpoint(this);
			this.Vertical = new VerticalEndpoint(this);
			this.TemplateCategory = new TemplateCategoryEndpoint(this);
			this.Template = new TemplateEndpoint(this);
			this.TemplateConfiguration = new TemplateConfigurationEndpoint(this);
			this.TemplateConfigurationAction = new TemplateConfigurationActionEndpoint(this);
			this.TemplateMetric = new TemplateMetricEndpoint(this);
			this.MissionTokenTranslation = new MissionTokenTranslationEndpoint(this);
			this.BlacklistedIP = new BlacklistedIPEndpoint(this);
			this.LegalOptIn = new LegalOptInEndpoint(this);
			this.LegalOptOut = new LegalOptOutEndpoint(this);
			this.UserStatusHistory = new UserStatusHistoryEndpoint(this);
			this.ClientContent = new ClientContentEndpoint(this);
            this.Announcement = new AnnouncementEndpoint(this);
			this.BrandType = new BrandTypeEndpoint(this);
			this.Charity = new CharityEndpoint(this);
			this.BlogStatus = new BlogStatusEndpoint(this);
			this.ChildStatus = new ChildStatusEndpoint(this);
			this.IncomeLevel = new IncomeLevelEndpoint(this);
			this.RegionClassification = new RegionClassificationEndpoint(this);
			this.Region = new RegionEndpoint(this);
			this.AgeClassification = new AgeClassificationEndpoint(this);
			this.AgeGroup = new AgeGroupEndpoint(this);
			this.ComputingDevice = new ComputingDeviceEndpoint(this);
			this.Ethnicity = new EthnicityEndpoint(this);
			this.EthnicityCultural = new EthnicityCulturalEndpoint(this);
			this.Education = new EducationEndpoint(this);
			this.Household = new HouseholdEndpoint(this);
			this.Employment = new EmploymentEndpoint(this);
			this.Relationship = new RelationshipEndpoint(this);
			this.Parenting = new ParentingEndpoint(this);
			this.MonadicMetric = new MonadicMetricEndpoint(this);
			this.MaxDiffMetric = new MaxDiffMetricEndpoint(this);
			this.Report = new ReportEndpoint(this);
			this.DataExport = new DataExportEndpoint(this);
			this.DataExportRequest = new DataExportRequestEndpoint(this);
			this.Industry = new IndustryEndpoint(this);
			this.IndustryTitle = new IndustryTitleEndpoint(this);
            this.Topic = new TopicEndpoint(this);
			this.CostTier = new CostTierEndpoint(this);
			this.CostTierConversion = new CostTierConversionEndpoint(this);
			this.GlobalCostTier = new GlobalCostTierEndpoint(this);
			this.UserProperty = new UserPropertyEndpoint(this);
			this.UserPropertyChoice = new UserPropertyChoiceEndpoint(this);
			this.BrandProperty = new BrandPropertyEndpoint(this);
			this.BrandPropertyChoice = new BrandPropertyChoiceEndpoint(this);
			this.BrandTag = new BrandTagEndpoint(this);
			this.ActionConfig = new ActionConfigEndpoint(this);
			this.Asset = new AssetEndpoint(this);
			this.AssetThumb = new AssetThumbEndpoint(this);
			this.DimensionConfig = new DimensionConfigEndpoint(this);
			this.Track = new TrackEndpoint(this);
			this.RewardGroup = new RewardGroupEndpoint(this);
			this.TrackReward = new TrackRewardEndpoint(this);
			this.User = new UserEndpoint(this);
			this.UserAddress = new UserAddressEndpoint(this);
			this.UserPropertyValue = new UserPropertyValueEndpoint(this);
			this.UserAttribute = new UserAttributeEndpoint(this);
			this.UserPresence = new UserPresenceEndpoint(this);
			this.UserLanguage = new UserLanguageEndpoint(this);
			this.UserOperationOffer = new UserOperationOfferEndpoint(this);
			this.UserProfile = new UserProfileEndpoint(this);
			this.UserTrack = new UserTrackEndpoint(this);
			this.UserTrackAdjustment = new UserTrackAdjustmentEndpoint(this);
			this.UserTrackReward = new UserTrackRewardEndpoint(this);
			this.UserTopic = new UserTopicEndpoint(this);
			this.UserSetting = new UserSettingEndpoint(this);
			this.UserSettingTemplate = new UserSettingTemplateEndpoint(this);
			this.IncentiveProgram = new IncentiveProgramEndpoint(this);
			this.IncentiveProgramUser = new IncentiveProgramUserEndpoint(this);
			this.IncentiveProgramInvitation = new IncentiveProgramInvitationEndpoint(this);
			this.MemberReferral = new MemberReferralEndpoint(this);
			this.MemberReferralPoint = new MemberReferralPointEndpoint(this);
			this.TrackChallenge = new TrackChallengeEndpoint(this);
			this.UserTrackChallenge = new UserTrackChallengeEndpoint(this);
			this.ExternalAudience = new ExternalAudienceEndpoint(this);
			this.ExternalAudienceManager = new ExternalAudienceManagerEndpoint(this);
			this.Partner = new PartnerEndpoint(this);
			this.PartnerSetting = new PartnerSettingEndpoint(this);
			this.PartnerUser = new PartnerUserEndpoint(this);
			this.PartnerWebhookLog = new PartnerWebhookLogEndpoint(this);
			this.PartnerResponse = new PartnerResponseEndpoint(this);
			this.Verification = new VerificationEndpoint(this);
			this.PerformanceTier = new PerformanceTierEndpoint(this);
			this.PerformanceTierConfig = new PerformanceTierConfigEndpoint(this);
			this.BrandSettingSlot = new BrandSettingSlotEndpoint(this);
			this.Brand = new BrandEndpoint(this);
			this.BrandPropertyValue = new BrandPropertyValueEndpoint(this);
			this.BrandIndustry = new BrandIndustryEndpoint(this);
			this.BrandQuota = new BrandQuotaEndpoint(this);
			this.BrandTemplate = new BrandTemplateEndpoint(this);
			this.BrandClusterGroup = new BrandClusterGroupEndpoint(this);
			this.BrandAgeClassification = new BrandAgeClassificationEndpoint(this);
			this.BrandRegionClassification = new BrandRegionClassificationEndpoint(this);
			this.BrandCluster = new BrandClusterEndpoint(this);
			this.BrandClusterInvite = new BrandClusterInviteEndpoint(this);
			this.BrandTopic = new BrandTopicEndpoint(this);
			this.BrandTopicCover = new BrandTopicCoverEndpoint(this);
			this.BrandSettingTemplate = new BrandSettingTemplateEndpoint(this);
			this.BrandSetting = new BrandSettingEndpoint(this);
			this.BrandUser = new BrandUserEndpoint(this);
			this.BrandUserUploadHistory = new BrandUserUploadHistoryEndpoint(this);
			this.BrandProfileQuestion = new BrandProfileQuestionEndpoint(this);
			this.AssetTranscript = new AssetTranscriptEndpoint(this);
			this.VideoShowReel = new VideoShowReelEndpoint(this);
			this.VideoShowReelGroup = new VideoShowReelGroupEndpoint(this);
			this.TargetProfile = new TargetProfileEndpoint(this);
			this.Project = new ProjectEndpoint(this);
			this.ProjectUser = new ProjectUserEndpoint(this);
			this.ProjectLabel = new ProjectLabelEndpoint(this);
			this.Mission = new MissionEndpoint(this);
			this.Phase = new PhaseEndpoint(this);
			this.Step = new StepEndpoint(this);
			this.StepResponse = new StepResponseEndpoint(this);
			this.MissionTranslation = new MissionTranslationEndpoint(this);
			this.Tutorial = new TutorialEndpoint(this);
			this.TutorialResponse = new TutorialResponseEndpoint(this);
			this.Action = new ActionEndpoint(this);
			this.ActionSettingTemplate = new ActionSettingTemplateEndpoint(this);
			this.ActionSetting = new ActionSettingEndpoint(this);
			this.ActionPrototype = new ActionPrototypeEndpoint(this);
			this.Package = new PackageEndpoint(this);
			this.PackageCredit = new PackageCreditEndpoint(this);
			this.PackageRestriction = new PackageRestrictionEndpoint(this);
			this.PackageConsumption = new PackageConsumptionEndpoint(this);
			this.Sampling = new SamplingEndpoint(this);
			this.SamplingBundle = new SamplingBundleEndpoint(this);
			this.SamplingBundleItem = new SamplingBundleItemEndpoint(this);
			this.SamplingBundleItemAction = new SamplingBundleItemActionEndpoint(this);
			this.SamplingContract = new SamplingContractEndpoint(this);
			this.SamplingProduct = new SamplingProductEndpoint(this);
			this.SamplingPackage = new SamplingPackageEndpoint(this);
			this.SamplingPackageItem = new SamplingPackageItemEndpoint(this);
			this.SamplingParticipant = new SamplingParticipantEndpoint(this);
			this.SamplingParticipantBundle = new SamplingParticipantBundleEndpoint(this);
			this.MissionResponse = new MissionResponseEndpoint(this);
			this.ActionResponse = new ActionResponseEndpoint(this);
			this.ActionResponseFeedback = new ActionResponseFeedbackEndpoint(this);
			this.ActionResponseAnswer = new ActionResponseAnswerEndpoint(this);
			this.ActionRemark = new ActionRemarkEndpoint(this);
			this.ActionRemarkFeedback = new ActionRemarkFeedbackEndpoint(this);
			this.ActionRemarkReply = new ActionRemarkReplyEndpoint(this);
			this.ActionRemarkReplyFeedback = new ActionRemarkReplyFeedbackEndpoint(this);
			this.Interaction = new InteractionEndpoint(this);
			this.Attribution = new AttributionEndpoint(this);
			this.Transaction = new TransactionEndpoint(this);
			this.TransactionGrant = new TransactionGrantEndpoint(this);
			this.TransactionGrantAllotment = new TransactionGrantAllotmentEndpoint(this);
			this.TransactionConsumption = new TransactionConsumptionEndpoint(this);
			this.TransactionConsumptionAllotment = new TransactionConsumptionAllotmentEndpoint(this);
			this.CreditUtilization = new CreditUtilizationEndpoint(this);
			this.AllotmentUtilization = new AllotmentUtilizationEndpoint(this);
			this.CurrencyUtilization = new CurrencyUtilizationEndpoint(this);
			this.WebHookConsumer = new WebHookConsumerEndpoint(this);
			this.WebHookSelection = new WebHookSelectionEndpoint(this);
			this.WebHookEvent = new WebHookEventEndpoint(this);
			this.ApiAudit = new ApiAuditEndpoint(this);
			this.MigrateLog = new MigrateLogEndpoint(this);
			this.MigrateLogDetail = new MigrateLogDetailEndpoint(this);
			this.SyncLog = new SyncLogEndpoint(this);
			this.Digest = new DigestEndpoint(this);
			this.BrandInvite = new BrandInviteEndpoint(this);
			this.CintCountry = new CintCountryEndpoint(this);
			this.CintRegionType = new CintRegionTypeEndpoint(this);
			this.CintRegion = new CintRegionEndpoint(this);
			this.CintQuestion = new CintQuestionEndpoint(this);
			this.CintAnswer = new CintAnswerEndpoint(this);
			this.CintQuestionCountry = new CintQuestionCountryEndpoint(this);
			this.CintAnswerQuestionCountry = new CintAnswerQuestionCountryEndpoint(this);
            this.CintCountryLanguage = new CintCountryLanguageEndpoint(this);
			this.BrandCintCountry = new BrandCintCountryEndpoint(this);
            this.CintFieldEstimate = new CintFieldEstimateEndpoint(this);
			this.SharedLink = new SharedLinkEndpoint(this);
			this.PromotionProgram = new PromotionProgramEndpoint(this);
			this.PromotionProgramUser = new PromotionProgramUserEndpoint(this);
			this.CintPrice = new CintPriceEndpoint(this);
			this.CintQuality = new CintQualityEndpoint(this);
			this.ProfilingQuestionTier = new ProfilingQuestionTierEndpoint(this);
			this.ProfilingQuestion = new ProfilingQuestionEndpoint(this);
			this.ProfilingQuestionConfiguration = new ProfilingQuestionConfigurationEndpoint(this);
			this.ProfilingQuestionConfigurationAction = new ProfilingQuestionConfigurationActionEndpoint(this);
            this.MaxDiffPermutationSet = new MaxDiffPermutationSetEndpoint(this);
            this.InterfaceConfigGlobal = new InterfaceConfigGlobalEndpoint(this);
            this.InterfaceConfigBrand = new InterfaceConfigBrandEndpoint(this);
            this.UserTrackRewardGoal = new UserTrackRewardGoalEndpoint(this);
            this.MissionCleanRequest = new MissionCleanRequestEndpoint(this);
            this.AIUserInput = new AIUserInputEndpoint(this);
            this.AIPrompt = new AIPromptEndpoint(this);
            this.AIUserPrompt = new AIUserPromptEndpoint(this);
            this.AIFeedback = new AIFeedbackEndpoint(this);
        }


        /// <summary>
        /// The same rule applies to the manual endpoints: an override that skips this base method
        /// leaves those fields null.
        /// </summary>
        protected virtual void ConstructManualEndpoints()
        {
            // Manual
            this.Auth = new AuthEndpoint(this);
            this.OAuth = new OAuthEndpoint(this);
            this.Insights = new InsightsEndpoint(this);
            this.Gifts = new GiftEndpoint(this);
            this.Cint = new CintEndpoint(this);
            this.Wochit = new WochitEndpoint(this);
            this.Server = new ServerEndpoint(this);
            this.MaxDiffLease = new MaxDiffLeaseEndpoint(this);
            this.Replication = new ReplicationEndpoint(this);
            this.ProtocolRedeem = new ProtocolRedeemEndpoint(this);
            this.ProtocolRespond = new ProtocolRespondEndpoint(this);
            this.ProtocolEngage = new ProtocolEngageEndpoint(this);
            this.ProtocolAuthorize = new ProtocolAuthorizeEndpoint(this);
            this.ProtocolRegister = new ProtocolRegisterEndpoint(this);
            this.ProtocolChallenge = new ProtocolChallengeEndpoint(this);
            this.ExternalLinkRespondentRequest = new ExternalLinkRespondentRequestEndpoint(this);
            this.AIScreenerGeneratorEndpoint = new AIScreenerGeneratorEndpoint(this);
        }
        #endregion

        #region API Execution

        /// <summary>
        /// Executes the specified RestSharp request and returns the unprocessed response.
        /// 
        /// You should usually use one of the higher level SDK endpoints, but if you need
        /// to handle a response outside of the processing done by valid HTTP codes and basic endpoints, then this
        /// pass wins 🤣
        /// </summary>
        /// <returns>The response.</returns>
        /// <param name="request">Request.</param>
        public IRestResponse Execute(RestRequest request)
        {
            // A new RestClient is built for every call. Headers added with AddDefaultHeader
            // therefore apply to this request only, a new signature is computed each time, and
            // nothing set on one call's client carries over to the next call.
            var client = new RestClient();
            PrepareRequest(client, request);
            // The sync path does not use AsyncTimeoutMillisecond; it waits as long as the
            // RestClient default allows.
            var response = client.Execute(request);
            // Validation runs before the response is returned, so a failed status never comes back
            // from Execute; the caller gets an exception instead.
            ValidateResponse(response);
            return response;
        }


        /// <summary>
        /// Executes the specified RestSharp request and returns an object of the specified model type.
        /// 
        /// You must pass in a model type to map the data contents into, and you must be certain the results
        /// from the endpoint match your desired model or an exception will be thrown.
        /// 
        /// You should usually use one of the higher level SDK endpoints, but if you need
        /// to handle a response outside of the processing done by valid HTTP codes and basic endpoints, then this
        /// pass wins 🤣
        /// </summary>
        /// <returns>The response.</returns>
        /// <param name="request">Request.</param>
        /// <typeparam name="T">The model type.</typeparam>
        public T Execute<T>(RestRequest request) where T : new()
        {
            var client = new RestClient();
            PrepareRequest(client, request);
            // RestSharp maps the body to T here. A mapping failure is reported on
            // response.ErrorException, and ValidateResponse turns it into an ApplicationException
            // when the status itself passed.
            IRestResponse<T> response = client.Execute<T>(request);
            ValidateResponse(response);
            return response.Data;
        }
        #endregion

        #region API Async Execution

        /// <summary>
        /// Executes the specified RestSharp request and returns the unprocessed response.
        /// 
        /// You should usually use one of the higher level SDK endpoints, but if you need
        /// to handle a response outside of the processing done by valid HTTP codes and basic endpoints, then this
        /// pass wins 🤣
        /// </summary>
        /// <returns>The response.</returns>
        /// <param name="request">Request.</param>
        public async Task<IRestResponse> ExecuteAsync(RestRequest request)
        {
            // The field's current value is passed, so a later change to AsyncTimeoutMillisecond
            // affects only later calls.
            return await this.ExecuteAsync(request, this.AsyncTimeoutMillisecond);
        }

        /// <summary>
        /// Executes the specified RestSharp request and returns the unprocessed response.
        /// 
        /// This method allows you to override the default request timeout and execute a request with an explicit
        /// timeout value specified.
        /// 
        /// You should usually use one of the higher level SDK endpoints, but if you need
        /// to handle a response outside of the processing done by valid HTTP codes and basic endpoints, then this
        /// pass wins 🤣
        /// </summary>
        /// <param name="request">The HTTP request to execute.</param>
        /// <param name="milliSecondTimeout">The maximum time, in milliseconds, to wait for the request to finish</param>
        /// <returns>The response to the request</returns>
        public async Task<IRestResponse> ExecuteAsync(RestRequest request, int milliSecondTimeout)
        {
            // The outer task holds a thread-pool thread for the whole request, because it blocks
            // on WaitAny while the inner request runs. A failure inside the inner task
            // reaches the caller as the EndpointException or ApplicationException itself, as on
            // the sync Execute path.
            return await Task.Factory.StartNew(() => {
                // A zero or negative argument falls back to the instance default, and that default
                // is not checked again. If the default is 0, Wait returns at once and any request
                // not already finished times out. If it is -1, Wait has no limit. Any other
                // negative value makes Wait throw ArgumentOutOfRangeException, which reaches the
                // caller like any other failure.
                if (milliSecondTimeout <= 0) { milliSecondTimeout = this.AsyncTimeoutMillisecond; }

                var task = this.ExecuteAsyncInternal(request);
                // When the wait expires, the inner task is not cancelled. The request can still
                // complete, validate and throw after the timeout exception has been raised, and
                // nothing here observes that later result.
                if (Task.WaitAny(new Task[] { task }, milliSecondTimeout) == 0)
                {
                    return task.GetAwaiter().GetResult();
                }
                else
                {
                    // This 504 status is raised on the client side when the local wait runs out.
                    // No server response carries it, so it cannot be told apart from a real
                    // gateway timeout by status alone.
                    throw new EndpointTimeoutException(HttpStatusCode.GatewayTimeout, "Error communicating with server, connection timed out.");
                }
            });
        }


        /// <summary>
        /// Executes the specified RestSharp request and returns an object of the specified model type.
        /// 
        /// You must pass in a model type to map the data contents into, and you must be certain the results
        /// from the endpoint match your desired model or an exception will be thrown.
        /// 
        /// You should usually use one of the higher level SDK endpoints, but if you need
        /// to handle a response outside of the processing done by valid HTTP codes and basic endpoints, then this
        /// pass wins 🤣
        /// </summary>
        /// <returns>The response.</returns>
        /// <param name="request">Request.</param>
        /// <typeparam name="T">The model type.</typeparam>
        public async Task<T> ExecuteAsync<T> (RestRequest request) where T : new()
        {
            // The field's current value is passed, so a later change affects only later calls.
            return await this.ExecuteAsync<T>(request, this.AsyncTimeoutMillisecond);
        }

        /// <summary>
        /// Executes the specified RestSharp request and returns an object of the specified model type.
        /// 
        /// You must pass in a model type to map the data contents into, and you must be certain the results
        /// from the endpoint match your desired model or an exception will be thrown.
        /// 
        /// This method allows you to override the default request timeout and execute a request with an explicit
        /// timeout value specified.
        /// 
        /// You should usually use one of the higher level SDK endpoints, but if you need
        /// to handle a response outside of the processing done by valid HTTP codes and basic endpoints, then this
        /// pass wins 🤣
        /// </summary>
        /// <param name="request">The HTTP request to execute.</param>
        /// <param name="milliSecondTimeout">The maximum time, in milliseconds, to wait for the request to finish</param>
        /// <typeparam name="T">The model type.</typeparam>
        /// <returns>The response to the request</returns>
        public async Task<T> ExecuteAsync<T>(RestRequest request, int milliSecondTimeout) where T : new()
        {
            // The rules for the non-generic overload apply here too. A thread is held while
            // waiting, failures arrive unwrapped, and the inner request is not stopped on timeout.
            return await Task.Factory.StartNew(() => {
                // Zero or negative falls back to the default, which is not checked again: 0 times
                // out at once, -1 waits forever, and other negative values throw.
                if (milliSecondTimeout <= 0) { milliSecondTimeout = this.AsyncTimeoutMillisecond; }

                var task = this.ExecuteAsyncInternal<T>(request);
                // On expiry the inner typed request keeps running and its outcome is not observed.
                if (Task.WaitAny(new Task[] { task }, milliSecondTimeout) == 0)
                {
                    return task.GetAwaiter().GetResult();
                }
                else
                {
                    // The 504 status is produced locally, not by the server.
                    throw new EndpointTimeoutException(HttpStatusCode.GatewayTimeout, "Error communicating with server, connection timed out.");
                }
            });
        }
        #endregion

        #region API Base Execution Methods

        protected virtual void PrepareRequest (RestClient client, RestRequest request)
        {
            // The configuration fields are read again on every request. A change to BaseUrl,
            // CustomUserAgent, CustomHeaders, ApplicationKey or ApplicationSecret after
            // construction therefore applies from the next call on. The constructor replaces only
            // a null URL, so an empty BaseUrl reaches this line and new Uri throws
            // UriFormatException.
            client.BaseUrl = new Uri(this.BaseUrl);
            if (!string.IsNullOrEmpty(this.CustomUserAgent)) { client.UserAgent = this.CustomUserAgent; }
            request.RequestFormat = DataFormat.Json;

            // This replaces any serializer the caller attached, so request bodies always go
            // through NewtonSoftSerializer and in JSON format. It also mutates the passed
            // RestRequest, so the same request object keeps these settings if it is reused.
            request.JsonSerializer = new NewtonSoftSerializer();
            // Auth headers are added before custom headers. Both kinds go on this call's client as
            // default headers, not on the request, so the RestRequest object itself carries no
            // auth data afterwards.
            this.AddAuthorizationHeaders(client, request);
            this.AddCustomHeaders(client, request);
        }


        /// <summary>
        /// This is the task the timeout wrapper waits on. Validation errors thrown here are
        /// rethrown by the wrapper without an AggregateException around them.
        /// </summary>
        protected virtual async Task<IRestResponse> ExecuteAsyncInternal (RestRequest request)
        {
            var client = new RestClient();
            PrepareRequest(client, request);
            IRestResponse response = await client.ExecuteTaskAsync(request);
            ValidateResponse(response);
            return response;
        }


        protected virtual async Task<T> ExecuteAsyncInternal<T>(RestRequest request) where T : new()
        {
            var client = new RestClient();
            PrepareRequest(client, request);
            // The untyped ExecuteTaskAsync is used so the body stays as text for the Json.NET call
            // below.
            IRestResponse response = await client.ExecuteTaskAsync(request);
            ValidateResponse(response);
            // This path deserializes Content with Json.NET directly, whereas the sync Execute<T>
            // maps the body through RestSharp's own deserializer. The same body can map
            // differently on the two paths, because naming attributes and converters meant for one
            // library are not read by the other. A body that fails to map throws here, after
            // validation, instead of being reported through ErrorException.
            return JsonConvert.DeserializeObject<T>(response.Content);
        }
        #endregion

        #region Authentication
        protected virtual void AddCustomHeaders(RestClient client, RestRequest request)
        {
            // CustomHeaders has a public setter, so null is possible and is treated as "no extra
            // headers".
            if (CustomHeaders != null)
            {
                // List<T> enumeration throws InvalidOperationException if the list is changed
                // during the loop. Editing CustomHeaders from another thread while a request is
                // being prepared can therefore fail that request.
                foreach (KeyValuePair<string, string> header in CustomHeaders)
                {
                    // Entries with a null or empty name are skipped. A null value is passed on as
                    // it is.
                    if (!string.IsNullOrEmpty(header.Key)) { client.AddDefaultHeader(header.Key, header.Value); }
                }
            }
        }

        protected virtual void AddAuthorizationHeaders(RestClient client, RestRequest request)
        {
            // The signature is created per request here; with no credentials set, the list is
            // empty and nothing is added.
            var authHeaders = GenerateAuthorizationHeader();
            foreach (var header in authHeaders)
            {
                client.AddDefaultHeader(header.Key, header.Value);
            }
        }

        /// <summary>
        /// This method is public and returns a new list on each call. The same key and signature
        /// headers can therefore be obtained for requests sent outside this class, and each list
        /// holds a freshly computed signature.
        /// </summary>
        public virtual List<KeyValuePair<string, string>> GenerateAuthorizationHeader () {
            var ret = new List<KeyValuePair<string, string>>();

            // Both the key and the secret must be non-empty. If only one is set, neither header is
            // sent and the request goes out unsigned. The baseUrl-only constructor relies on this
            // rule by passing empty strings for both.
            if (!string.IsNullOrEmpty(ApplicationKey) && !string.IsNullOrEmpty(ApplicationSecret))
            {
                ret.Add(new KeyValuePair<string, string>(API_PARAM_KEY, ApplicationKey));
                ret.Add(new KeyValuePair<string, string>(API_PARAM_SIG, SignatureGenerator.CreateSignature(ApplicationKey, ApplicationSecret)));
            }

            return ret;
        }
        #endregion

        #region Response Processing

        protected virtual void ValidateResponse(IRestResponse response)
        {
            // Only 100, 200, 201, 202, 204 and 304 pass. Every other status throws
            // EndpointException, including other 2xx codes such as 206, every 3xx other than 304,
            // and all 4xx and 5xx codes.
            switch (response.StatusCode)
            {
                case HttpStatusCode.Continue:
                case HttpStatusCode.OK:
                case HttpStatusCode.Created:
                case HttpStatusCode.Accepted:
                case HttpStatusCode.NoContent:
                    break;
                // A 304 passes even though it carries no body. A typed call then gets whatever an
                // empty body maps to.
                case HttpStatusCode.NotModified:
                    break;
                default:
                    // Only the status code and reason phrase are passed on; the response body is
                    // not included in the exception.
                    throw new EndpointException(response.StatusCode, response.StatusDescription);
            }

            // This check is reached only for a status that passed the switch. A transport failure
            // leaves RestSharp's status at 0, which falls into the default branch above. That
            // failure is therefore reported as an EndpointException with status 0, not as this
            // exception with the underlying cause attached.
            if (response.ErrorException != null)
            {
                throw new ApplicationException($"Error retrieving response.  Check inner details for more info.", response.ErrorException);
            }
        }
        #endregion
    }
}
