/*
 * The UI texts of the current language, English here.
 */
namespace Obsalin
{
    public class CT
    {
        /// <summary>
        /// One shared instance built with the type; it has no setter, so all callers read the same
        /// texts.
        /// </summary>
        public static CT Current { get; } = new CT();

        public string Options { get; } = "Options";
        public string Filters { get; } = "Filters";
        public string Login { get; } = "Login";
        public string Username { get; } = "Username";
        public string Password { get; } = "Password";
        public string IsSaveOnlyHasPhone { get; } = "Save only users with a phone";
        public string Interval { get; } = "Intervals";
        public string GetList { get; } = "Get list";
        public string NextPage { get; } = "Next page";
        public string GetDetail { get; } = "Get detail";
        public string Seconds { get; } = "seconds";
        public string FilterBlockedUrls { get; } = "Blocked URLs, one a line";
        public string ResetDefault { get; } = "Reset to default";
        /// <summary>
        /// The ¦ named here is the separator SaveLead splits the phone initial filter on, so the
        /// two must change together.
        /// </summary>
        public string PhoneInitial { get; } = "Phone initials, separated by ¦";
    }
}
