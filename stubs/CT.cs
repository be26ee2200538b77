// Stand-in for the host framework's translated texts: the English texts that the forms read.
using Sunny.UI;

namespace Obsalin
{
    /// <summary>
    /// Holds fixed English texts as settable properties with defaults, read through
    /// BaseConfig&lt;CT&gt;.Current, such as Start, Stop and the two scrape log messages.
    /// </summary>
    public class CT : BaseConfig<CT>
    {
        public string Options { get; set; } = "Options";
        public string Filters { get; set; } = "Filters";
        public string Login { get; set; } = "Login";
        public string Username { get; set; } = "Username";
        public string Password { get; set; } = "Password";
        public string IsSaveOnlyHasPhone { get; set; } = "Save only leads that have a phone";
        public string Interval { get; set; } = "Interval";
        public string GetList { get; set; } = "Get list";
        public string NextPage { get; set; } = "Next page";
        public string GetDetail { get; set; } = "Get detail";
        public string Seconds { get; set; } = "seconds";
        public string FilterBlockedUrls { get; set; } = "Blocked addresses, separated by |";
        public string ResetDefault { get; set; } = "Reset to default";
        public string PhoneInitial { get; set; } = "phone initials";
        public string Start { get; set; } = "Start";
        public string Stop { get; set; } = "Stop";
        public string LinkNextPageNotFound { get; set; } = "Link to the next page not found";
        public string LimitResults { get; set; } = "Limit of results reached";
    }
}
