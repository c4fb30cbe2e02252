namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// No explicit values, so Schedule is 0, Subscription 1 and Email 2.
    /// </summary>
    public enum TemplateType
    {
        /// <summary>
        /// This template for Schedule.
        /// </summary>
        Schedule,

        Subscription,

        /// <summary>
        /// This template for Email Layout.
        /// </summary>
        Email,

        // The same template under the name the logic uses.
        Subscribe = Subscription
    }
}
