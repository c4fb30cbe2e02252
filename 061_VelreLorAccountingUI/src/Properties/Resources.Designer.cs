// Strongly typed access to Resources.resx, the AccountingUI's messages (the strings that the built view models use).
namespace VelreLor.AccountingUI.Properties
{
    using System.Globalization;
    using System.Resources;

    internal static class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("VelreLor.AccountingUI.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        /// <summary>Looks up a string like "Save Changes".</summary>
        internal static string IDS_ACA_CONFIRM_SAVE_CAPTION => ResourceManager.GetString("IDS_ACA_CONFIRM_SAVE_CAPTION", Culture);

        /// <summary>Looks up a string like "Do you want to save your changes?".</summary>
        internal static string IDS_ACA_CONFIRM_SAVE_MESSAGE => ResourceManager.GetString("IDS_ACA_CONFIRM_SAVE_MESSAGE", Culture);

        /// <summary>Looks up a string like "The hour allocations could not be saved.".</summary>
        internal static string IDS_ACA_SAVE_GENERICERROR => ResourceManager.GetString("IDS_ACA_SAVE_GENERICERROR", Culture);

        /// <summary>Looks up a string like "Continue?".</summary>
        internal static string IDS_ACA_WARNING_CONTINUE_CAPTION => ResourceManager.GetString("IDS_ACA_WARNING_CONTINUE_CAPTION", Culture);

        /// <summary>Looks up a string like "This replaces the hour allocation data of the non-exempt employees with hours calculated from the daily distributions. Do you want to continue?".</summary>
        internal static string IDS_ACA_WARNING_OVERWRITE_ALLOCATION_DATA_MESSAGE => ResourceManager.GetString("IDS_ACA_WARNING_OVERWRITE_ALLOCATION_DATA_MESSAGE", Culture);

        /// <summary>Looks up a string like "The dependent name cannot be empty.".</summary>
        internal static string IDS_DEPENDENT_NAME_EMPTY => ResourceManager.GetString("IDS_DEPENDENT_NAME_EMPTY", Culture);

        /// <summary>Looks up a string like "One or more dependents have no name. {0}".</summary>
        internal static string IDS_ONE_OR_MORE_DEPENDENT_NAMES_EMPTY => ResourceManager.GetString("IDS_ONE_OR_MORE_DEPENDENT_NAMES_EMPTY", Culture);

        /// <summary>Looks up a string like "One or more dependents have a blank social security number or date of birth. Do you want to save anyway?".</summary>
        internal static string IDS_SSN_DOB_ONE_OR_MORE_BLANK_PROMPT_FOR_SAVE => ResourceManager.GetString("IDS_SSN_DOB_ONE_OR_MORE_BLANK_PROMPT_FOR_SAVE", Culture);

        /// <summary>Looks up a string like "The applied amount exceeds the outstanding amount of {0}.".</summary>
        internal static string IDS_SPS_APPLIED_EXCEEDS_OUTSTANDING => ResourceManager.GetString("IDS_SPS_APPLIED_EXCEEDS_OUTSTANDING", Culture);

        /// <summary>Looks up a string like "The applied amount is not valid for the outstanding amount of {0}.".</summary>
        internal static string IDS_SPS_APPLIED_INVALID_COMPARED_TO_OUTSTANDING => ResourceManager.GetString("IDS_SPS_APPLIED_INVALID_COMPARED_TO_OUTSTANDING", Culture);

        /// <summary>Looks up a string like "No matching deposit items found.".</summary>
        internal static string IDS_SPS_NO_MATCHING_DEPOSIT_ITEMS => ResourceManager.GetString("IDS_SPS_NO_MATCHING_DEPOSIT_ITEMS", Culture);

        /// <summary>Looks up a string like "A bank account is used more than once.".</summary>
        internal static string IDS_BANKACCOUNT_USED_MORE_THAN_ONCE => ResourceManager.GetString("IDS_BANKACCOUNT_USED_MORE_THAN_ONCE", Culture);

        /// <summary>Looks up a string like "The {0} were changed by another user. They have been reloaded.".</summary>
        internal static string IDS_CONCURRENCY_PLURAL_ERROR => ResourceManager.GetString("IDS_CONCURRENCY_PLURAL_ERROR", Culture);

        /// <summary>Looks up a string like "The merchant settings are not valid (merchant ID {0}, merchant key {1}): {2}".</summary>
        internal static string IDS_SETTINGS_MERCHANT_VALIDATION_FAILED => ResourceManager.GetString("IDS_SETTINGS_MERCHANT_VALIDATION_FAILED", Culture);
    }
}
