using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Norrotec.Native.Core;

namespace Norrotec.Native
{
    /// <summary>
    /// Checks of what the user typed.
    /// </summary>
    public static class ValidationUtility
    {
        public const int PASSWORD_MIN_LENGTH = 8;

        static readonly Regex _emailRegex = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$", RegexOptions.IgnoreCase);

        public static bool IsValidEmail(string email)
            => !string.IsNullOrWhiteSpace(email) && _emailRegex.IsMatch(email.Trim());

        /// <summary>
        /// 10 to 15 digits, optionally led by "+" and grouped with spaces, dots, dashes or
        /// parentheses, e.g. "+1 (555) 123-4567".
        /// </summary>
        public static bool IsValidPhoneNumber(string phoneNumber)
        {
            if (string.IsNullOrWhiteSpace(phoneNumber) || !Regex.IsMatch(phoneNumber.Trim(), @"^\+?[0-9 .()\-]+$"))
            {
                return false;
            }
            var digits = phoneNumber.Count(char.IsDigit);
            return digits >= 10 && digits <= 15;
        }

        public static bool IsValidNumber(string number)
            => double.TryParse(number, NumberStyles.Float, CultureInfo.CurrentCulture, out _);

        public static bool IsValidInteger(string number)
            => long.TryParse(number, NumberStyles.Integer, CultureInfo.CurrentCulture, out _);

        /// <summary>
        /// Returns the message that says what the password lacks; null when it meets the rules
        /// (at least 8 characters, an upper and a lower case letter, and a number or symbol).
        /// </summary>
        public static string IsPasswordValidComplexity(NorrotecAPI api, string password)
        {
            if (string.IsNullOrEmpty(password))
            {
                return api.Localize(I18NToken.Password_Missing, "Please enter a password.");
            }
            if (password.Length < PASSWORD_MIN_LENGTH)
            {
                return string.Format(api.Localize(I18NToken.Password_Length_Format, "Your password must be at least {0} characters long."), PASSWORD_MIN_LENGTH);
            }
            if (!password.Any(char.IsUpper))
            {
                return api.Localize(I18NToken.Password_UpperRequired, "Your password must include an upper case letter.");
            }
            if (!password.Any(char.IsLower))
            {
                return api.Localize(I18NToken.Password_LowerRequired, "Your password must include a lower case letter.");
            }
            if (password.All(char.IsLetter))
            {
                return api.Localize(I18NToken.Password_ComplexRequired, "Your password must include a number or a symbol.");
            }
            return null;
        }

        public const double SIGNIFICANT_DIFFERENCE = 0.0001;

        public static bool IsSignificantlyEqualTo(this double value, double other)
            => Math.Abs(value - other) < SIGNIFICANT_DIFFERENCE;
    }
}
