using System;
using System.Collections;

namespace Sage.Data.CRE.Transactional
{
	// The engine hands notes and links as one text buffer: notes are one text, links one entry a line.
	internal static class Attachments
	{
		public static unsafe string Text(sbyte* buffer)
		{
			return buffer == null ? string.Empty : new string(buffer);
		}

		public static ArrayList Notes(string text)
		{
			ArrayList list = new ArrayList();
			if (text.Length > 0)
				list.Add(text);
			return list;
		}

		public static ArrayList Links(string text)
		{
			return new ArrayList(text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries));
		}
	}
}
