namespace norviRia
{
    /// <summary>
    /// Messages that ReviewForm shows for a field left empty, and when a review could not be sent.
    /// </summary>
    public static class Constants
    {
        public const string InputAlert = "Please enter your name.";
        public const string InputEmail = "Please enter your email address.";
        public const string CompnyName = "Please enter your company name.";
        public const string Write_review = "Please write your review.";
        public const string SendFailed = "Your review could not be sent. Please try again.";
    }
}
