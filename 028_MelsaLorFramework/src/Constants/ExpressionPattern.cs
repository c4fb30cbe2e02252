/*
 * Regular-expression patterns for bracketed, dot-separated field references, quoted literals and
 * report names, with the named groups they capture.
 */
namespace MelsaLor.Framework.Constants
{
    public static class ExpressionPattern
    {
        /// <summary>
        /// Up to three optional leading parts and a required last part; captures keep their
        /// brackets. For example, "[dbo].[Orders].[Id]" gives First [dbo], Second [Orders], an
        /// empty Third and Last [Id].
        /// </summary>
        public const string FieldPattern =
            @"[ ]*((?<TheFirstMatch>\[[^\]]+\])\ *\.\ *)?((?<TheSecondMatch>\[[^\]]+\])\ *\.\ *)?((?<TheThirdMatch>\[[^\]]+\])\ *\.\ *)?((?<TheLastMatch>\[[^\]]+\])\ *)";

        public const string FourBlock = @"[ ]*((?<TheFirstMatch>\[[^\]]+\])\ *\.\ *)((?<TheSecondMatch>\[[^\]]+\])\ *\.\ *)((?<TheThirdMatch>\[[^\]]+\])\ *\.\ *)((?<TheLastMatch>\[[^\]]+\])\ *)";

        public const string ThreeBlock = @"[ ]*((?<TheFirstMatch>\[[^\]]+\])\ *\.\ *)((?<TheSecondMatch>\[[^\]]+\])\ *\.\ *)((?<TheLastMatch>\[[^\]]+\])\ *)";

        public const string TwoBlock = @"[ ]*((?<TheFirstMatch>\[[^\]]+\])\ *\.\ *)((?<TheLastMatch>\[[^\]]+\])\ *)";

        public const string OneBlock = @"[ ]*((?<TheLastMatch>\[[^\]]+\])\ *)";

        public const string QuotePattern = @"'[^']*'";

        public const string SquareBracketPattern = @"\[(.*?)\]";

        /// <summary>
        /// Matches only names that contain none of / &lt; &gt; &amp;.
        /// </summary>
        public const string ReportNamePattern = @"^[^/<>&]*$";

        /// <summary>
        /// Group names used in the patterns above.
        /// </summary>
        public const string FirstMatch = "TheFirstMatch";
        public const string SecondMatch = "TheSecondMatch";
        public const string ThirdMatch = "TheThirdMatch";
        public const string LastMatch = "TheLastMatch";
    }
}
