namespace Obsalin
{
    public class AppSettings
    {
        /// <summary>
        /// PhoneFormat
        /// </summary>
        public string PhoneFormat { get; set; } = Module1.SERT("\uEA99DF", 941874176);

        /// <summary>
        /// FilterPhoneInitial
        /// </summary>
        public string FilterPhoneInitial { get; set; } = Module1.SERT("\uEAE0", 1299704537);

        /// <summary>
        /// Username
        /// </summary>
        public string Username { get; set; } = "";

        /// <summary>
        /// Password
        /// </summary>
        public string Password { get; set; } = "";

        /// <summary>
        /// IsSaveOnlyHasPhone
        /// </summary>
        public bool IsSaveOnlyHasPhone { get; set; } = false;

        /// <summary>
        /// IntervalListMin
        /// </summary>
        public int IntervalListMin { get; set; } = 1;

        /// <summary>
        /// IntervalListMax
        /// </summary>
        public int IntervalListMax { get; set; } = 5;

        /// <summary>
        /// IntervalNextPageMin
        /// </summary>
        public int IntervalNextPageMin { get; set; } = 1;

        /// <summary>
        /// IntervalNextPageMax
        /// </summary>
        public int IntervalNextPageMax { get; set; } = 5;

        /// <summary>
        /// IntervalDetailMin
        /// </summary>
        public int IntervalDetailMin { get; set; } = 1;

        /// <summary>
        /// IntervalDetailMax
        /// </summary>
        public int IntervalDetailMax { get; set; } = 5;

        /// <summary>
        /// FilterUrls
        /// </summary>
        public string FilterUrls { get; set; } = Module1.SERT("", 615151985);
    }
}
