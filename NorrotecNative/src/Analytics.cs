/*
 * Holds the fixed strings that name analytics categories, actions, screens, labels, events and
 * property keys, plus one extension method that turns an ActionKind into a display label. Most
 * members are compile-time constants. The event group, the property group and two screen names are
 * public static fields instead, so they are read from the field when used and can be reassigned at
 * runtime. The outer class and its two nested classes hold no other state and need no call order.
 * ToAnalyticsString picks one of the mission labels through a switch that runs inside
 * CoreUtility.ExecuteFunction, and falls back to the NotSet text for any kind it does not list.
 */
using System;
using Norrotec.SDK.Models;
using Norrotec.Native.Core;

namespace Norrotec.Native
{
    /// <summary>
    /// Declared static because C# allows extension methods only in a non-generic, non-nested static
    /// class; every member is read as Analytics.Name without an instance.
    /// </summary>
    public static class Analytics
    {
        public const string None = "";
        /// <summary>
        /// These media names are capitalised words, while lowercase names such as Photo appear
        /// further down; default C# string equality is case-sensitive, so "Image" and "image" count
        /// as different values.
        /// </summary>
        public const string Mission = "Mission";
        public const string Image = "Image";
        public const string Link = "Link";
        public const string Video = "Video";
        public const string Text = "Text";

        /// <summary>
        /// Lowercase on purpose for text fields: bool.ToString() yields "True" and "False", so a
        /// caller that formats a bool directly gets a different string from these two constants.
        /// </summary>
        public const string True = "true";
        public const string False = "false";
        /// <summary>
        /// NotSet also serves as the default result of ToAnalyticsString, so a "Not Set" value can
        /// come from an unset profile field or from an unlisted ActionKind.
        /// </summary>
        public const string Male = "Male";
        public const string Female = "Female";
        public const string NotSet = "Not Set";
        /// <summary>
        /// Holds a readable word, unlike None above; a caller must choose whichever of the two the
        /// receiving side expects.
        /// </summary>
        public const string NoneText = "None";

        //redeem category
        public const string Charity = "Charity";
        /// <summary>
        /// These category values are title-cased; the Screen_Redeem_SeeAll_* values below end in
        /// lowercase category names, so the two groups do not match by value.
        /// </summary>
        public const string GiftCard = "Gift Cards";
        public const string Subscription = "Subscription";
        /// <summary>
        /// The member name and its value use different wording; code refers to it by name, while
        /// the receiving side sees only the value.
        /// </summary>
        public const string Crowtap = "Obvetix";


        // Mission
        public const string Poll = "Poll";
        /// <summary>
        /// Poll and the labels that follow are what ToAnalyticsString returns; each case in its
        /// switch copies one of them, so editing a value here changes that method's output for the
        /// matching kind.
        /// </summary>
        public const string MultipleChoice = "Multiple Choice";
        public const string OpenEnded = "Open Ended";
        public const string FillBlank = "Fill Blank";
        public const string ViewMedia = "View Media";
        public const string PhotoAcquisition = "Photo Acquisition";
        /// <summary>
        /// Returned for ActionKind.suzypro; the enum member and this constant have unrelated names,
        /// so trace this pairing through the switch rather than by searching names.
        /// </summary>
        public const string NorrotecPro = "Norrotec Pro";
        public const string FocusGroup = "Focus Group";
        public const string Grid = "Grid";
        public const string GridCustom = "Custom Grid";
        /// <summary>
        /// The value reverses the word order of the member name and contains a slash.
        /// </summary>
        public const string GridRankScale = "Scale/Rank";
        public const string Sampling = "Sampling";
        public const string ShareText = "Share Text";
        public const string SharePhoto = "Share Photo";
        /// <summary>
        /// Manual, BazaarVoice, WebVisit and the others below are each selected by exactly one case
        /// of ToAnalyticsString.
        /// </summary>
        public const string Manual = "Manual";
        public const string Survey = "Survey";
        public const string Sharing = "Sharing";
        public const string Screening = "Screening";
        public const string BazaarVoice = "Bazaarvoice";
        public const string WebVisit = "Web Visit";
        public const string Address = "Address";
        public const string Accept = "Accept";
        public const string SplitTesting = "Split Testing";
        public const string ShareLink = "Share Link";
        /// <summary>
        /// No case of ToAnalyticsString returns this label.
        /// </summary>
        public const string CompleteMission = "Complete Mission";

        /// <summary>
        /// Camera, Location, Photo and PushNotification are all lowercase, unlike the title-cased
        /// mission labels above, and must be matched exactly as written.
        /// </summary>
        public const string Camera = "camera";
        public const string Location = "location";
        public const string Photo = "photo";
        public const string PushNotification = "push notification";
        /// <summary>
        /// The values are single words, shorter than the member names; the two constants are told
        /// apart only by "Instant" versus "Classic".
        /// </summary>
        public const string InstantVerification = "Instant";
        public const string ClassicVerification = "Classic";

        /// <summary>
        /// Extension method, so callers write kind.ToAnalyticsString(). The lookup runs as a lambda
        /// passed to CoreUtility.ExecuteFunction together with a fixed name, and whatever that call
        /// returns is the result. Example: ActionKind.gridrankscale yields "Scale/Rank",
        /// ActionKind.webvisit yields "Web Visit", and a kind with no case of its own yields "Not
        /// Set".
        /// </summary>
        public static string ToAnalyticsString(this ActionKind kind)
        {
            // The first argument is a literal, not nameof, so renaming this method leaves the
            // string unchanged.
            return CoreUtility.ExecuteFunction("Analytics.ToAnalyticsString", () =>
            {
                // Every branch of the switch, default included, assigns s, so this starting value
                // never reaches the return.
                var s = string.Empty;

                // Lists 24 ActionKind members, each mapped to one constant of this class; the enum
                // names are lowercase run-together words, unlike the snake_case ActionKind_*
                // strings further down.
                switch (kind)
                {
                    case ActionKind.accept:
                        s = Accept;
                        break;
                    case ActionKind.address:
                        s = Address;
                        break;
                    case ActionKind.bazaarvoice:
                        s = BazaarVoice;
                        break;
                    case ActionKind.fillblank:
                        s = FillBlank;
                        break;
                    case ActionKind.focusgroup:
                        s = FocusGroup;
                        break;
                    case ActionKind.grid:
                        s = Grid;
                        break;
                    case ActionKind.gridcustom:
                        s = GridCustom;
                        break;
                    case ActionKind.gridrankscale:
                        s = GridRankScale;
                        break;
                    case ActionKind.manual:
                        s = Manual;
                        break;
                    case ActionKind.multiplechoice:
                        s = MultipleChoice;
                        break;
                    case ActionKind.openended:
                        s = OpenEnded;
                        break;
                    case ActionKind.photoacquisition:
                        s = PhotoAcquisition;
                        break;
                    case ActionKind.poll:
                        s = Poll;
                        break;
                    case ActionKind.sampling:
                        s = Sampling;
                        break;
                    case ActionKind.screening:
                        s = Screening;
                        break;
                    case ActionKind.sharelink:
                        s = ShareLink;
                        break;
                    case ActionKind.sharephoto:
                        s = SharePhoto;
                        break;
                    case ActionKind.sharetext:
                        s = ShareText;
                        break;
                    case ActionKind.sharing:
                        s = Sharing;
                        break;
                    case ActionKind.splittesting:
                        s = SplitTesting;
                        break;
                    case ActionKind.survey:
                        s = Survey;
                        break;
                    case ActionKind.suzypro:
                        s = NorrotecPro;
                        break;
                    case ActionKind.viewmedia:
                        s = ViewMedia;
                        break;
                    case ActionKind.webvisit:
                        s = WebVisit;
                        break;
                    // Reached by any ActionKind member without its own case and by any integer
                    // cast to ActionKind outside the declared members, which C# enums allow. A
                    // member added to ActionKind later reports "Not Set" until it gets a case
                    // here.
                    default:
                        s = NotSet;
                        break;
                }

                return s;
            });

        }

        //Category
        public const string Category_Navigation = "navigation";
        /// <summary>
        /// Category values are lowercase, and some contain spaces, such as "profile completion";
        /// they are stored verbatim, with no formatting applied.
        /// </summary>
        public const string Category_Question = "question";
        public const string Category_Screen = "screen";
        public const string Category_Register = "register";
        public const string Category_Login = "login";
        public const string Category_Redeem = "redeem";
        public const string Category_Verification = "verification";
        public const string Category_Onboarding = "onboarding";
        public const string Category_ProfileCompletion = "profile completion";
        public const string Category_Dashboard = "dashboard";
        /// <summary>
        /// Differs from Screen_Review_Popup only in letter case, so a case-sensitive comparison
        /// treats the two as distinct strings.
        /// </summary>
        public const string Category_Review = "redeem rating prompt";

        //Action
        public const string Action_Tap = "tap";
        /// <summary>
        /// Action values are single lowercase verbs, distinct from the capitalised ActionKind
        /// labels returned by ToAnalyticsString.
        /// </summary>
        public const string Action_Submit = "submit";
        public const string Action_Error = "error";
        public const string Action_Close = "close";
        public const string Action_Skip = "skip";
        public const string Action_Swipe = "swipe";
        public const string Action_Success = "success";
        public const string Action_View = "view";
        public const string Action_Link = "link";

        //Screen
        public const string Screen_InProgress = "In Progress";
        /// <summary>
        /// Screen values are title-cased display names. Some repeat values from the mission group:
        /// Screen_PhotoAcquisition and PhotoAcquisition are both "Photo Acquisition", and
        /// Screen_OpenEnded equals OpenEnded, so a receiver cannot tell from the value alone which
        /// constant produced it.
        /// </summary>
        public const string Screen_Profile = "Profile";
        public const string Screen_MyAccount = "My Account";
        public const string Screen_About = "About";
        public const string Screen_PrivacyPolicy = "Privacy Policy";
        public const string Screen_TermsOfService = "Terms Of Service";
        public const string Screen_Points = "Points";
        public const string Screen_Redeem = "Redeem";
        public const string Screen_Invite = "Invite";
        public const string Screen_Notifications = "Notifications";
        /// <summary>
        /// Four numbered welcome screens are defined here; the second nested class defines only
        /// three.
        /// </summary>
        public const string Screen_Welcome_1 = "Welcome 1";
        public const string Screen_Welcome_2 = "Welcome 2";
        public const string Screen_Welcome_3 = "Welcome 3";
        public const string Screen_Welcome_4 = "Welcome 4";
        public const string Screen_Email = "Email";
        public const string Screen_Facebook = "Facebook";
        public const string Screen_Support = "Support";
        public const string Screen_Preroll_Cover = "Preroll Cover";
        public const string Screen_Preroll_Photo = "Preroll Photo";
        public const string Screen_Preroll_Link = "Preroll Link";
        /// <summary>
        /// Unlike its neighbours, this value repeats the word "Screen" in its text.
        /// </summary>
        public const string Screen_Play = "Screen Play";
        public const string Screen_Account_Update_Phone = "Update Phone Number";
        public const string Screen_Account_Update_Email = "Update Email";
        public const string Screen_Account_Update_Name = "Update Name";
        public const string Screen_Account_Update_Password = "Update Password";
        public const string Screen_Profile_Parent = "Profile Parent";
        public const string Screen_Profile_Ethnicity = "Profile Ethnicity";
        public const string Screen_Welcome_Popup = "Welcome Popup";
        public const string Screen_Onboarding_Focus = "Onboarding Focus";
        public const string Screen_Get_Verified = "Get Verified";
        public const string Screen_Confirmation_Popup = "Confirmation Popup";
        public const string Screen_Redeem_Detail = "Redeem Detail";
        public const string Screen_Redeem_Complete = "Redeem completed transaction";
        /// <summary>
        /// The three see-all values share the form "Redeem view all | category: &lt;name&gt;",
        /// where only the trailing lowercase name differs.
        /// </summary>
        public const string Screen_Redeem_SeeAll_GiftCards = "Redeem view all | category: gift cards";
        public const string Screen_Redeem_SeeAll_Subscriptions = "Redeem view all | category: subscriptions";
        public const string Screen_Redeem_SeeAll_Charity = "Redeem view all | category: charity";
        public const string Screen_Login = "Login";
        public const string Screen_DevicePermission = "Device Permission";
        public const string Screen_PushNotificationPermission = "Push Notification Permission";
        public const string Screen_PushNotificationPermissionPopup = "Push Notification Permission Popup";
        public const string Screen_Dashboard = "Dashboard";
        public const string Screen_Dashboard_Profile_Prompt = "Dashboard Profile Prompt";
        public const string Screen_Dashboard_Empty = "Dashboard Empty";
        public const string Screen_Dashboard_Clear_Tiles = "Dashboard Clear Tiles";
        public const string Screen_Profile_Start = "Profile Start";
        public const string Screen_Profile_Overview = "Profile Overview";
        public const string Screen_Profile_Complete = "Profile Complete";
        public const string Screen_Profile_BasicInformation = "Profile Basic Informantion";
        public const string Screen_Profile_Employment = "Profile Employment";
        public const string Screen_Profile_Education = "Profile Education";
        public const string Screen_Profile_Income = "Profile Income";
        public const string Screen_Registration_Intro = "Registration Create Account";
        public const string Screen_Registration_External = "Registration External";
        public const string Screen_Registration_Information_1 = "Registration Step 1";
        public const string Screen_Registration_Information_2 = "Registration Step 2";
        public const string Screen_Registration_Information_3 = "Registration Step 3";
        public const string Screen_Registration_Success = "Registration Success";
        public const string Screen_Credentials = "Registration Credentials";
        public const string Screen_Account_Settings = "Account Settings";
        public const string Screen_ViewLink = "View Link";
        /// <summary>
        /// Each of the seven screens from here to Screen_GridOpen has a snake_case twin among the
        /// ActionKind_* constants below, in the same order.
        /// </summary>
        public const string Screen_MultipleChoiceSingle = "Multiple Choice Single Select";
        public const string Screen_MultipleChoiceMultiple = "Multiple Choice Multi Select";
        public const string Screen_PhotoAcquisition = "Photo Acquisition";
        public const string Screen_OpenEnded = "Open Ended";
        public const string Screen_GridRank = "Grid Rank";
        public const string Screen_GridScale = "Grid Scale";
        public const string Screen_GridOpen = "Grid Open";
        public const string Screen_SurveyStart = "Survey Start";
        public const string Screen_SurveyEnd = "Survey End";
        public const string Screen_Credits = "Credits";
        public const string Screen_Review_Popup = "Redeem Rating Prompt";
        /// <summary>
        /// Declared static, not const, unlike its neighbours: callers read the field at runtime and
        /// it can be reassigned, while const values are copied into calling code when that code is
        /// compiled.
        /// </summary>
        public static string Screen_Profile_Address = "Profile Address";
   
        /// <summary>
        /// Face verification screens form one group of five steps. The names do not set the order
        /// in which the screens appear.
        /// </summary>
        public const string Screen_FaceVerificationStep = "Face Verification Step";
        public const string Screen_FaceVerificationProcessing = "Face Verification Processing";
        public const string Screen_FaceVerificationComplete = "Face Verification Complete";
        public const string Screen_FaceVerificationTrouble = "Face Verification Trouble";
        public const string Screen_FaceVerificationError = "Face Verification Error";
        /// <summary>
        /// Another static field among constants, so the runtime-read and reassignment rules of
        /// Screen_Profile_Address apply here as well.
        /// </summary>
        public static string Screen_Internal_App_Announcement = "Internal App Annoucment";

        /// <summary>
        /// Snake_case keys that pair with Screen_MultipleChoiceSingle through Screen_GridOpen. They
        /// are separate from the ActionKind enum and are not produced by ToAnalyticsString.
        /// </summary>
        public const string ActionKind_MultipleChoiceSingle = "multiple_choice_single_select";
        public const string ActionKind_MultipleChoiceMultiple = "multiple_choice_multi_select";
        public const string ActionKind_PhotoAcquisition = "photo_acquisition";
        public const string ActionKind_OpenEnded = "open_ended";
        public const string ActionKind_GridRank = "grid_rank";
        public const string ActionKind_GridScale = "grid_scale";
        public const string ActionKind_GridOpen = "grid_open";

        //Label
        public const string Label_Email = "email";
        /// <summary>
        /// Label values are lowercase. The first three name sign-in providers and match no
        /// Property_* value by case: Property_Facebook and Property_Apple are capitalised.
        /// </summary>
        public const string Label_Facebook = "facebook";
        public const string Label_Apple = "apple";
        public const string Label_Signout = "sign out";
        /// <summary>
        /// The redeem error labels share the "error: " prefix and are followed by a short reason.
        /// </summary>
        public const string Label_Redeem_NotEnoughPoints = "error: not enough points";
        public const string Label_Redeem_UserNotVerified = "error: user not verified";
        /// <summary>
        /// A fixed constant, so it holds this literal text and cannot carry a message produced at
        /// runtime.
        /// </summary>
        public const string Label_Registration = "error: server error | message";
        public const string Label_Change = "changed";
        public const string Label_AppStart = "app start";
        public const string Label_Profile_Prompt = "profile prompt";
        public const string Label_Verify_Prompt = "verify prompt";
        /// <summary>
        /// The three review labels name the choices offered by one prompt: a positive answer, a
        /// postponement and a permanent refusal.
        /// </summary>
        public const string Label_Review_Love = "love obvetix";
        public const string Label_Review_Later = "remind me later";
        public const string Label_Review_Never = "don't ask me again";
        /// <summary>
        /// Carries a Screen_ prefix although it sits among the labels; its value word order differs
        /// from ScreenProfileSave in the second nested class.
        /// </summary>
        public const string Screen_Profile_Save = "Save Profile";

        //Event
        public static string Event_PageView = "page_view";
        /// <summary>
        /// From here to Property_IsOnNextScreen every member is a static field, not const. They can
        /// be reassigned at runtime, and they cannot appear where C# requires a constant, such as a
        /// plain switch case label or an attribute argument.
        /// </summary>
        public static string Event_Login = "log_in";
        public static string Event_SignUpCredentialsCreated = "sign_up_credentials_created";
        public static string Event_SignUpNameEmail = "sign_up_name_email";
        public static string Event_SignUpAgeGender = "sign_up_age_gender";
        public static string Event_SignUpLocation = "sign_up_location";
        public static string Event_SignUpComplete = "sign_up_complete";
        public static string Event_DashboardObjectTileDisplayed = "dashboard_object_tile_displayed";
        public static string Event_TileClicked = "tile_clicked";
        public static string Event_VerificationElligible = "verification_elligible";
        public static string Event_VerificationStarted = "verification_started";
        public static string Event_VerificationApproved = "verification_approved";
        public static string Event_VerificationRejected = "verification_rejected";
        public static string Event_RewardsCenterViewed = "rewards_center_viewed";
        public static string Event_RewardViewed = "reward_viewed";
        public static string Event_RewardRedeemIntent = "reward_redeem_intent";
        public static string Event_RewardRedeemConfirm = "reward_redeem_confirm";
        public static string Event_NewUserWelcomeStarted = "new_user_dialog_started";
        public static string Event_NewUserWelcomeExited = "new_user_dialog_exited";
        public static string Event_NewUserWelcomeSkipped = "new_user_dialog_skipped";
        public static string Event_TutorialCompleted = "tutorial_completed";
        public static string Event_TutorialGenderUpdate = "tutorial_gender_update";
        public static string Event_MissionStart = "mission_start";
        public static string Event_MissionEnd = "mission_end";
        public static string Event_MediaOpen = "media_open";
        public static string Event_MediaClose = "media_close";
        public static string Event_ActionStart = "action_start";
        public static string Event_ActionEnd = "action_end";
        public static string Event_TrapQuestionFailed = "trap_question_failed";
        public static string Event_PointsEarned = "points_earned";
        public static string Event_UserPermissionRequest = "user_permission_request";
        /// <summary>
        /// Events from here down use spaced title-case words rather than snake_case, so they do not
        /// follow the pattern of the names above.
        /// </summary>
        public static string Event_EnterVerification = "Enter Verification";
        public static string Event_UserAttemptsVerification = "User Attempts Verification";
        public static string Event_InstantVerificationBegins = "Instant Verification Begins";
        public static string Event_InstantVerificationFlow = "Instant Verification Flow";
        public static string Event_InstantVerificationFail = "Instant Verification Fail";
        /// <summary>
        /// The value is shorter than the member name and carries no verification wording.
        /// </summary>
        public static string Event_InstantVerificationNeedHelp = "Need Help";
        public static string Event_VerificationComplete = "Verification Complete";
        public static string Event_VerificationDenied = "Verification Denied";


        //Property 
        public static string Property_CurrentPage = "current_page";
        /// <summary>
        /// Property keys are mostly snake_case. Property_Facebook, Property_Apple, Property_Email
        /// and Property_Phone are single capitalised words instead.
        /// </summary>
        public static string Property_PreviousPage = "previous_page";
        public static string Property_Facebook = "Facebook";
        public static string Property_Apple = "Apple";
        public static string Property_UserId = "user_id";
        public static string Property_EnteredCity = "entered_city";
        public static string Property_EnteredState = "entered_state";
        public static string Property_EnteredZip = "entered_zip";
        public static string Property_Gender = "gender";
        public static string Property_Age = "age";
        public static string Property_IsVerified = "is_verified";
        public static string Property_CurrentNumberOfPoints = "current_number_of_points";
        public static string Property_OnboardingStatus = "onboarding_status";
        public static string Property_EducationLevel = "education_level";
        public static string Property_EmploymentIndustry = "employment_industry";
        public static string Property_Occupation = "occupation";
        public static string Property_EmploymentStatus = "employment_status";
        public static string Property_HouseholdIncome = "household_income";
        public static string Property_RelationshipStatus = "relationship_status";
        public static string Property_SizeOfHousehold = "size_of_household";
        public static string Property_ParentingStatus = "parenting_status";
        public static string Property_Email = "Email";
        public static string Property_Phone = "Phone";
        public static string Property_Name = "name";
        public static string Property_SignUpMethod = "sign_up_method";
        public static string Property_HasProfilePhoto = "has_profile_photo";
        public static string Property_SignUpDate = "sign_up_date";
        public static string Property_ScriptId = "script_id";
        public static string Property_TileName = "tile_name";
        public static string Property_TileType = "tile_type";
        public static string Property_MediaType = "media_type";
        public static string Property_MissionID = "mission_id";
        public static string Property_ActionID = "action_id";
        public static string Property_BrandID = "brand_id";
        public static string Property_IsDynamicTile = "is_dynamic_tile";
        public static string Property_TileIndex = "tile_index";
        public static string Property_TileLiveDuration = "tile_live_duration";
        public static string Property_PointValue = "point_value";
        public static string Property_IsReferral = "is_referral";
        public static string Property_Ethnicity = "ethnicity";
        public static string Property_FirstName = "first_name";
        public static string Property_LastName = "last_name";
        public static string Property_StartLocation = "start_location";
        public static string Property_TabName = "tab_name";
        public static string Property_SortApplied = "sort_applied";
        public static string Property_PointCost = "point_cost";
        public static string Property_RewardValue = "reward_value";
        public static string Property_Retailer = "retailer";
        public static string Property_RewardType = "reward_type";
        public static string Property_RewardIndex = "reward_index";
        public static string Property_PageLoadTime = "page_load_time";
        /// <summary>
        /// The value begins with a dollar sign, unlike every other key in this group, and must be
        /// used exactly as written.
        /// </summary>
        public static string Property_Duration = "$duration";
        public static string Property_TutorialStatus = "tutorial_status";
        public static string Property_TutorialProfileQuestion = "tutorial_profile_question";
        public static string Property_ScreenExited = "screen_exited";
        /// <summary>
        /// Lacks the Property_ prefix although it sits among the property keys.
        /// </summary>
        public static string Choose_Verification_Method = "choose_verification_method";
        public static string Property_HasSplitTesting = "has_split_testing";
        public static string Property_SplitTestID = "split_test_id";
        public static string Property_SplitTestVariantID = "split_test_variant_id";
        public static string Property_MissionLength = "mission_length";
        /// <summary>
        /// Same value as Event_PointsEarned and as PropertyPointsEarned in the second nested class,
        /// so one string acts as both an event name and a property key.
        /// </summary>
        public static string Property_PointsEarned = "points_earned";
        public static string Property_NumberOfQuestions = "number_of_questions";
        public static string Property_Destination = "destination";
        public static string Property_IsOnQuestion = "is_on_question";
        public static string Property_ActionType = "action_type";
        public static string Property_IsInMission = "is_in_mission";
        /// <summary>
        /// The value ends in "upload", not "uploaded"; any lookup against stored data must use the
        /// value, not the member name.
        /// </summary>
        public static string Property_IsPhotoUploaded = "is_photo_upload";
        public static string Property_SamplingStage = "sampling_stage";
        public static string Property_StepID = "step_id";
        public static string Property_AnswerIndex = "answer_index";
        public static string Property_CharactersPerMinute = "characters_per_minute";
        public static string Property_IsSkipped = "is_skipped";
        public static string Property_ResponseGiven = "response_given";
        public static string Property_EarnMethod = "earn_method";
        public static string Property_PermissionType = "permission_type";
        /// <summary>
        /// This key and the next end with a question mark. Property_IsSkipped and
        /// Property_IsSkippedQuestionMark are therefore two distinct keys that differ only by that
        /// character.
        /// </summary>
        public static string Property_IsEnabled = "is_enabled?";
        public static string Property_IsSkippedQuestionMark = "is_skipped?";
        public static string Property_VerificationType = "verification_type";
        public static string Property_DidTryAgain = "did_try_again";
        public static string Property_DidClose = "did_close";
        public static string Property_DidContactSupport = "did_contact_support";
        public static string Property_DidTryClassicVerify = "did_try_classic_verify";
        public static string Property_DidNeedHelp = "did_need_help";
        public static string Property_IsOtherErrors = "is_other_errors";
        public static string Property_IsNoFaceDetected = "is_no_face_detected";
        public static string Property_DidTakeSmileSelfie = "did_take_smile_selfie";
        public static string Property_DidTakeNeutralSelfie = "did_take_neutral_selfie";
        public static string Property_ScreenNumber = "screen_number";
        public static string Property_DidCameraRejected = "did_camera_rejected";
        public static string Property_DidSkipVerification = "did_skip_verification";
        public static string Property_DidAllowPermission = "did_allow_permission";
        /// <summary>
        /// A bare lowercase word rather than an is_ or did_ flag name like its neighbours.
        /// </summary>
        public static string Property_Back = "back";
        public static string Property_IsOnNextScreen = "is_on_next_screen";

        /// <summary>
        /// Not static, unlike its sibling, so it gets an implicit public constructor and can be
        /// instantiated, although it holds only constants.
        /// </summary>
        public class Braze
        {
            /// <summary>
            /// An event name and two property keys; the event is title-cased with a space and the
            /// keys are lowercase plurals.
            /// </summary>
            public const string EventComponentTapped = "Component Tapped";
            public const string PropertyPrizes = "prizes";
            public const string PropertyAchievements = "achievements";
        }

        /// <summary>
        /// A separate naming set: title-case past-tense event names, snake_case property keys and
        /// screen names with "Mission: ", "Profile: " or "Redeem: " prefixes. Many of its values
        /// differ from the outer constants for the same concept, e.g. ScreenGridRank is "Mission:
        /// Grid Rank" while Screen_GridRank is "Grid Rank".
        /// </summary>
        public static class Segment
        {
            /// <summary>
            /// Event names here are title-case phrases mostly ending in a past participle, such as
            /// "Viewed" or "Submitted". The outer Event_* values are snake_case instead.
            /// </summary>
            public const string EventSignUpMethodsViewed = "Sign Up Methods Viewed";
            public const string EventSignUpInitiated = "Sign Up Initiated";
            public const string EventSignUpSuccess = "Signed Up";
            public const string EventSignUpError = "Sign Up Error";
            public const string EventSignedIn = "Signed In";
            public const string EventSignedOut = "Signed Out";
            public const string EventSignInError = "Sign In Error";
            public const string EventDashboardViewed = "Dashboard Viewed";
            public const string EventDashboardCleared = "Dashboard Cleared";
            public const string EventMissionStarted = "Mission Started";
            public const string EventMissionSkipped = "Mission Skipped";
            public const string EventMissionCompleted = "Mission Completed";
            public const string EventActionStarted = "Action Started";
            public const string EventActionCompleted = "Action Completed";
            public const string EventMissionOpened = "Mission Opened";
            public const string EventMissionClosed = "Mission Closed";
            public const string EventMediaOpened = "Media Opened";
            public const string EventMediaClosed = "Media Closed";
            public const string EventRewardOrderViewed = "Reward Order Viewed";
            public const string EventRewardOrderSubmitted = "Reward Order Submitted";
            public const string EventRewardOrderError = "Reward Order Error";
            public const string EventPromoCodeSubmitted = "Promo Code Submitted";
            public const string EventPromoCodeError = "Promo Code Error";
            /// <summary>
            /// The value drops the first word of the member name and keeps only "Install
            /// Attributed".
            /// </summary>
            public const string EventAppsflyerInstallAttributed = "Install Attributed";
            public const string EventProfileUpdated = "Profile Updated";
            public const string EventAccountVerificationSubmitted = "Account Verification Submitted";
            public const string EventAccountVerificationError = "Account Verification Error";
            public const string EventReviewPopupViewed = "Review Popup Viewed";
            public const string EventReviewPopupTapped = "Review Popup Tapped";
            public const string EventSmsVerificationSubmitted = "SMS Verification Submitted";
            public const string EventSmsVerificationSuccess = "SMS Verification Success";
            public const string EventShareReferralTapped = "Referral Button Tapped";

            /// <summary>
            /// Several keys equal outer Property_* values, such as user_id, size_of_household,
            /// household_income and mission_id. Others differ for the same concept:
            /// PropertyActionType is "action_kind" while Property_ActionType is "action_type".
            /// </summary>
            public const string PropertyUserId = "user_id";
            public const string PropertyAnonymousId = "anonymous_id";
            public const string PropertyMethod = "method";
            public const string PropertyFirstName = "first_name";
            public const string PropertyLastName = "last_name";
            public const string PropertyEmail = "email";
            public const string PropertyCity = "city";
            public const string PropertyState = "state";
            public const string PropertyPostalCode = "postal_code";
            public const string PropertyHouseholdSize = "size_of_household";
            public const string PropertyAddress1 = "address1";
            public const string PropertyAddress2 = "address2";
            /// <summary>
            /// Ethnicity, education, employment and parenting keys end in "_name", unlike the outer
            /// keys for the same fields, such as Property_Ethnicity, which is "ethnicity".
            /// </summary>
            public const string PropertyEthnicity = "ethnicity_name";
            public const string PropertyEducation = "education_name";
            public const string PropertyEmployment = "employment_name";
            public const string PropertyHouseholdIncome = "household_income";
            public const string PropertyParenting = "parenting_name";
            public const string PropertyRelationshipStatus = "relationship_status";
            public const string PropertyGender = "gender";
            public const string PropertyBirthday = "birthdate";
            public const string PropertyTermsOfService = "terms_of_service";
            public const string PropertyErrorCode = "error_code";
            public const string PropertyErrorSource = "error_source";
            public const string PropertyErrorMessage = "error_message";
            public const string PropertyErrorUiMessage = "error_ui_message";
            public const string PropertyActionCount = "action_count";
            public const string PropertyBrandId = "brand_id";
            public const string PropertyPointsEarned = "points_earned";
            /// <summary>
            /// The member name says Type but the value says kind. The same holds for
            /// PropertyActionType, PropertyGridType, PropertyMultipleChoiceType,
            /// PropertyPrerollType and PropertyVerificationType.
            /// </summary>
            public const string PropertyMissionType = "mission_kind";
            public const string PropertyActionType = "action_kind";
            public const string PropertyMissionId = "mission_id";
            public const string PropertyActionId = "action_id";
            public const string PropertyAssetId = "asset_id";
            public const string PropertyPointsAvailable = "points_available";
            public const string PropertyIndex = "index";
            public const string PropertyTitle = "title";
            public const string PropertyHasCover = "has_cover";
            public const string PropertyHasMedia = "has_media";
            public const string PropertyMediaType = "media_type";
            public const string PropertyMediaDestination = "media_destination";
            public const string PropertyActionsAvailable = "actions_available";
            public const string PropertyPointsCost = "points_cost";
            public const string PropertyRetailer = "retailer";
            public const string PropertyRewardId = "reward_id";
            /// <summary>
            /// The value is "reward_category", while the outer Property_RewardType is
            /// "reward_type", so the two sets label this field differently.
            /// </summary>
            public const string PropertyRewardType = "reward_category";
            public const string PropertyRewardValue = "reward_value";
            public const string PropertyPromoCode = "promo_code";
            public const string PropertyMonadicVariantId = "monadic_variant_id";
            public const string PropertyMonadicVariantQuantity = "monadic_variant_quantity";
            public const string PropertyGridType = "grid_kind";
            public const string PropertyMultipleChoiceType = "multiple_choice_kind";
            public const string PropertyPassivePrerollEnabled = "passive_preroll_enabled";
            public const string PropertyAssetUrl = "asset_url";
            public const string PropertyIsOnQuestion = "is_on_question";
            public const string PropertyPrerollType = "preroll_kind";
            /// <summary>
            /// The value does not follow the member name; it is "image_answers" with no is_ prefix.
            /// </summary>
            public const string PropertyIsMultipleChoiceImage = "image_answers";
            public const string PropertyAd_Group = "ad_group";
            public const string PropertyName = "name";
            public const string PropertySource = "source";
            public const string PropertyProvider = "provider";
            public const string PropertyCampaign = "campaign";
            public const string PropertyVerificationId = "verification_id";
            public const string PropertyVerificationType = "verification_kind";
            public const string PropertyPopupPermanentlyDisableText = "permamently_disable_text";
            public const string PropertyPopupNegativeActionText = "negative_action_text";
            public const string PropertyPopupMessageBody = "body";
            public const string PropertyPopupPositiveActionText = "positive_action_text";
            /// <summary>
            /// Equals the outer Property_ActionType, unlike PropertyActionType in this class, which
            /// is "action_kind".
            /// </summary>
            public const string PropertyPopupActionType = "action_type";
            public const string PropertyApp = "app";

            /// <summary>
            /// Screen names here often prefix a section, as in "Mission: " or "Redeem: ", where the
            /// outer Screen_* values for the same screen have none.
            /// </summary>
            public const string ScreenAbout = "About";
            public const string ScreenSettingsAndMore = "Settings and More";
            public const string ScreenActivity = "Activity";
            public const string ScreenAuthentication = "Authentication";
            public const string ScreenDashboard = "Dashboard";
            public const string ScreenGridRank = "Mission: Grid Rank";
            public const string ScreenGridScale = "Mission: Grid Scale";
            public const string ScreenInProgress = "In Progress";
            public const string ScreenMultipleChoiceMultiSelect = "Mission: Multiple Choice Multi Select";
            public const string ScreenMultipleChoiceSingleSelect = "Mission: Multiple Choice Single Select";
            public const string ScreenMyAccount = "My Account";
            public const string ScreenOpenEnded = "Mission: Open Ended";
            public const string ScreenPhotoAcquisition = "Mission: Photo Acquisition";
            public const string ScreenPrerollCover = "Mission: Preroll Cover";
            public const string ScreenPrerollPhoto = "Mission: Preroll Photo";
            public const string ScreenPrerollLink = "Mission: Preroll Link";
            /// <summary>
            /// Same value as ScreenCover below, so the two constants cannot be told apart by value.
            /// </summary>
            public const string ScreenQIPCover = "Mission: Cover";
            public const string ScreenPrivacyPolicy = "Privacy Policy";
            public const string ScreenPushNotificationPermission = "Push Notifcation Permission";
            public const string ScreenRedeem = "Redeem";
            public const string ScreenRegistrationStep1 = "Registration Step 1";
            public const string ScreenRegistrationStep2 = "Registration Step 2";
            public const string ScreenRegistrationStep3 = "Registration Step 3";
            public const string ScreenRedeemCharity = "Redeem: Charity";
            public const string ScreenRedeemCompletedTransaction = "Redeem: Completed Transaction";
            public const string ScreenRedeemDetail = "Redeem: Detail";
            public const string ScreenRedeemGiftCard = "Redeem: Gift Card";
            public const string ScreenRedeemSubscription = "Redeem: Subscription";
            /// <summary>
            /// The member says SignIn but the value is "Login", which equals the outer
            /// Screen_Login.
            /// </summary>
            public const string ScreenSignIn = "Login";
            public const string ScreenSignUp = "Sign Up";
            public const string ScreenSupport = "Support Page";
            public const string ScreenCover = "Mission: Cover";
            public const string ScreenMissionEnd = "Mission: End";
            public const string ScreenMissionResume = "Mission: Resume";
            public const string ScreenTermsOfService = "Terms Of Service";
            /// <summary>
            /// Only three numbered welcome screens exist here, against four in the outer group.
            /// </summary>
            public const string ScreenWelcome1 = "Welcome 1";
            public const string ScreenWelcome2 = "Welcome 2";
            public const string ScreenWelcome3 = "Welcome 3";
            public const string ScreenCredits = "Credits";
            public const string ScreenPromoCode = "Promo Code";
            public const string ScreenOnboardingFocus = "Onboarding Focus";
            /// <summary>
            /// The three ReCaptcha screens share a prefix and end in nothing, "Complete" or "Error"
            /// for the start, success and failure states.
            /// </summary>
            public const string ScreenReCaptcha = "ReCaptcha";
            public const string ScreenReCaptchaComplete = "ReCaptcha Complete";
            public const string ScreenReCaptchaError = "ReCaptcha Error";
            public const string ScreenProfile = "Profile";
            /// <summary>
            /// Profile screens here use the "Profile: " prefix with a colon, while the outer
            /// Screen_Profile_* values use a plain space, as in "Profile Start".
            /// </summary>
            public const string ScreenProfileStart = "Profile: Start";
            public const string ScreenProfileBasicInformation = "Profile: Basic Information";
            public const string ScreenProfileAddress = "Profile: Address";
            public const string ScreenProfileEthnicity = "Profile: Ethnicity";
            public const string ScreenProfileEducation = "Profile: Education";
            public const string ScreenProfileEmployment = "Profile: Employment";
            public const string ScreenProfileIncome = "Profile: Income";
            public const string ScreenProfileParenting = "Profile: Parenting";
            public const string ScreenProfileOverview = "Profile: Overview";
            public const string ScreenProfileUpdated = "Profile: Updated";
            public const string ScreenProfileSave = "Profile: Save";
            /// <summary>
            /// Screen for the step that the SMS verification events above also name; the value has
            /// no section prefix.
            /// </summary>
            public const string ScreenSmsVerification = "SMS Verification";
            public const string ScreenReferrals = "Refer a Friend";
        }
    }
}
