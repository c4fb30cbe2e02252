// Stand-in for Nancy's BindingConfig: where a model is bound from and whether conversion errors count.
namespace Nancy.ModelBinding
{
    public class BindingConfig
    {
        /// <summary>Only the body fills the model (no form, route or query values).</summary>
        public bool BodyOnly { get; set; }

        /// <summary>A body or value that does not convert leaves the member unset instead of failing the binding.</summary>
        public bool IgnoreErrors { get; set; }
    }
}
