// Stand-in for Nancy's dynamic binding result: binds when converted to a type, reads a request value by name otherwise.
using System.Dynamic;
using Newtonsoft.Json.Linq;

namespace Nancy.ModelBinding
{
    public class DynamicModelBinderAdapter : DynamicObject
    {
        private readonly NancyContext _context;

        public DynamicModelBinderAdapter(NancyContext context)
        {
            _context = context;
        }

        public override bool TryConvert(ConvertBinder binder, out object result)
        {
            result = DefaultBinder.Bind(_context, binder.Type, new BindingConfig());
            return true;
        }

        /// <summary>A member of a JSON object body, else a form, route or query value of that name.</summary>
        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            var body = DefaultBinder.ReadBody(_context) as JObject;
            var token = body == null ? null : body.GetValue(binder.Name, System.StringComparison.OrdinalIgnoreCase);
            if (token != null)
            {
                var value = token as JValue;
                result = new DynamicDictionaryValue(value != null ? value.Value : token.ToString());
                return true;
            }
            result = DefaultBinder.RequestValue(_context, binder.Name);
            return true;
        }
    }
}
