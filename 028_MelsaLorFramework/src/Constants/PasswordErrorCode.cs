/*
 * String codes for password-policy validation failures, where each constant's value is the same
 * text as its name, so a code can be stored or matched as plain text.
 */
namespace MelsaLor.Framework.Constants
{
    public class PasswordErrorCode
    {
        /// <summary>
        /// Each value repeats its name's spelling exactly, so changing one without the other breaks
        /// any text match on the code.
        /// </summary>
        public const string MinLenghtPasswordInvalid = "MinLenghtPasswordInvalid";

        public const string MaxLenghtPasswordInvalid = "MaxLenghtPasswordInvalid";

        public const string NumberOfLenghtPasswordInvalid = "NumberOfLenghtPasswordInvalid"; 

        public const string NumberOfUpperCharacterCaseInvalid = "NumberOfUpperCharacterCaseInvalid"; 

        public const string NumberOfLowerCaseCharacterInvalid = "NumberOfLowerCaseCharacterInvalid"; 

        public const string NumberOfNummericCharacterInvalid = "NumberOfNummericCharacterInvalid"; 

        public const string NumberOfSequentialRepeatInvalid = "NumberOfSequentialRepeatInvalid"; 

        public const string NumberOfSpecialCharacterInvalid = "NumberOfSpecialCharacterInvalid"; 
        public const string NumberOfSpecialCharacterMustMoreThenZero = "NumberOfSpecialCharacterMustMoreThenZero";

        public const string ModelRequired = "ModelRequired"; 
    }
}
