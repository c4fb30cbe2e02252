// Stand-in for the journal renderer library: how a journal text is drawn.
namespace Sage.Business.Reporting
{
	using System.Drawing;

	public class JournalStringFormat
	{
		public JournalStringFormat()
			: this(new StringFormat(), false, false, false)
		{
		}

		public JournalStringFormat(StringFormat format, bool bold, bool italic, bool underline)
		{
			this.Format = format;
			this.Bold = bold;
			this.Italic = italic;
			this.Underline = underline;
		}

		public StringFormat Format { get; set; }

		public bool Bold { get; set; }

		public bool Italic { get; set; }

		public bool Underline { get; set; }
	}
}
