using System;

namespace VelreLor.AccountingCore.Attributes
{
    /// <summary>
    /// This only marks code. It has no behaviour of its own, and whatever reads DependentType and
    /// Description does the actual work.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class UnityFixReminderAttribute : Attribute
    {
        /// <summary>
        /// The type that the constructor needs
        /// </summary>
        public Type DependentType { get; set; }

        /// <summary>
        /// The Unity configuration method to add the mapping from the type in the DepenedentType to a type with
        /// the <see cref="UnityAutoRegistrationAttribute"/>.
        /// </summary>
        public string Description { get; set; }
    }
}
