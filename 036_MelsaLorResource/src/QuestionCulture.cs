using System.Globalization;
using System.Resources;

namespace MelsaLor.Resource
{
    /// <summary>
    /// The texts of the security questions per culture (QuestionCulture.resx). A stored question
    /// is its resource key; a key that the resource does not hold is shown as it is stored.
    /// </summary>
    public class QuestionCulture
    {
        private static ResourceManager resourceMan;

        internal QuestionCulture()
        {
        }

        public static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new QuestionResourceManager();
                }
                return resourceMan;
            }
        }

        private sealed class QuestionResourceManager : ResourceManager
        {
            public QuestionResourceManager() : base("MelsaLor.Resource.QuestionCulture", typeof(QuestionCulture).Assembly)
            {
            }

            public override string GetString(string name, CultureInfo culture)
            {
                return string.IsNullOrEmpty(name) ? name : base.GetString(name, culture) ?? name;
            }
        }
    }
}
