namespace Facebook.Unity
{
    /// <summary>
    /// Parameter names that are used to set information for analytics events about a user or their actions.
    /// </summary>
    public static class AppEventParameterName
    {
        /// <summary>
        /// Parameter key used to specify the identifier for the specific content being logged about.
        /// </summary>
        public const string ContentID = "fb_content_id";

        /// <summary>
        /// Parameter key used to specify the type of content being logged about.
        /// </summary>
        public const string ContentType = "fb_content_type";

        /// <summary>
        /// Parameter key used to specify the currency used to log the event.  The value of the parameter should be
        /// a valid ISO-4217 three-letter currency code.
        /// </summary>
        public const string Currency = "fb_currency";

        /// <summary>
        /// Parameter key used to specify the description appropriate to the event being logged.
        /// </summary>
        public const string Description = "fb_description";

        /// <summary>
        /// Parameter key used to specify the level achieved in a level-based game.
        /// </summary>
        public const string Level = "fb_level";

        /// <summary>
        /// Parameter key used to specify the maximum rating available when logging about user ratings.
        /// </summary>
        public const string MaxRatingValue = "fb_max_rating_value";

        /// <summary>
        /// Parameter key used to specify the number of items when logging receipt of a group of items.
        /// </summary>
        public const string NumItems = "fb_num_items";

        /// <summary>
        /// Parameter key used to specify whether payment info was available when logging the Subscribe event.
        /// </summary>
        public const string PaymentInfoAvailable = "fb_payment_info_available";

        /// <summary>
        /// Parameter key used to specify the method user has successfully registered with.
        /// Facebook supports this out of the box for: "email", "facebook", "google", "instagram", "linkedin", "twitter".
        /// </summary>
        public const string RegistrationMethod = "fb_registration_method";

        /// <summary>
        /// Parameter key used to specify the string provided by the user for a search operation.
        /// </summary>
        public const string SearchString = "fb_search_string";

        /// <summary>
        /// Parameter key used to specify whether the activity being logged about was successful or not.
        /// The presence (or lack of presence) of this parameter invokes Facebook's push notification experience.
        /// </summary>
        public const string Success = "fb_success";
    }
}
