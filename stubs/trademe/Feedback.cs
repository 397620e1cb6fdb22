// Stand-in for Trade Me's API client library (namespace Trademe): only its feedback type codes are used.
// They are the values stored in TMFeedback.Type and TMSoldListings.FBType
// (0 positive, 1 neutral, 2 negative, as CustomFeedbackDialog encodes them); Unknown is below zero.
namespace Trademe
{
    public static class Feedback
    {
        public const int Unknown = -1;
        public const int Positive = 0;
        public const int Neutral = 1;
        public const int Negative = 2;
        public const int CustomerService = 3;
    }
}
