/*
 * Checks the profile gender against the chosen option, and fails whenever user_profile is null.
 * With is_exclude set, female or male lets every other gender value pass, while any_gender always
 * fails; without it, any_gender accepts only female or male.
 */
namespace Norrotec.SDK.Models
{
    public class QueryFilterEntryGender : QueryFilterEntry
    {
        public QueryFilterEntryGender() : base(QueryFilterKind.gender)
        { }

        public QueryFilterGenderOption gender { get; set; }

        public bool is_exclude { get; set; }

        /// <summary>
        /// Check if it satisfies the filter
        /// </summary>
        /// <returns></returns>
        public override bool Satisfied(Mission mission, UserSnapshot snapshot)
        {
            if (snapshot.user_profile == null)
            {
                return false;
            }

            if (is_exclude)
            {
                switch (gender)
                {
                    case QueryFilterGenderOption.female:
                        // A profile gender other than female, including male or any other Gender
                        // value, passes here.
                        return !(snapshot.user_profile.gender == Gender.female);
                    case QueryFilterGenderOption.male:
                        return !(snapshot.user_profile.gender == Gender.male);
                    default:
                    // Excluding every gender leaves nothing to pass, so this and any unlisted
                    // option return false.
                    case QueryFilterGenderOption.any_gender:
                        return false;
                }
            }

            switch (gender)
            {
                case QueryFilterGenderOption.any_gender:
                    // Other Gender values fail even under any_gender.
                    return snapshot.user_profile.gender == Gender.female ||
                          snapshot.user_profile.gender == Gender.male;
                case QueryFilterGenderOption.female:
                    return snapshot.user_profile.gender == Gender.female;
                case QueryFilterGenderOption.male:
                    return snapshot.user_profile.gender == Gender.male;
                default:
                    return false;
            }
        }

        /// <summary>
        /// No dependencies are reported.
        /// </summary>
        public override MissionDependency ExtractDependencies()
        {
            // not actually doing anything here
            return null;
        }
    }
}
