using System.Text.RegularExpressions;

namespace GlobaleDefinitionen.Extensions
{
    public static class EmailExtensions
    {
        /// <summary>
        /// The pattern only requires exactly one '@', no whitespace and at least one '.' after the
        /// '@'. It does not check against the full address standard.
        /// </summary>
        private const string EmailPattern = @"^[^@\s]+@[^@\s]+\.[^@\s]+$";

        public static bool IsValidEmail(string email)
        {
            return !string.IsNullOrWhiteSpace(email) && Regex.IsMatch(email, EmailPattern, RegexOptions.IgnoreCase);
        }
    }
}
