/*
 * Carries an export's margin settings: a MarginType and six float values for top, bottom, left,
 * right, header and footer, with every one of the seven properties marked HashCodeMember.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.CustomAttributes;

namespace MelsaLor.Framework.Models.Exporting
{
    public class ExportMarginTypeSetting
    {
        [HashCodeMember]
        public MarginType Type { get; set; }

        [HashCodeMember]
        public float TopValue { get; set; }

        [HashCodeMember]
        public float BottomValue { get; set; }

        [HashCodeMember]
        public float LeftValue { get; set; }

        [HashCodeMember]
        public float RightValue { get; set; }

        [HashCodeMember]
        public float HeaderValue { get; set; }

        [HashCodeMember]
        public float FooterValue { get; set; }
    }
}
