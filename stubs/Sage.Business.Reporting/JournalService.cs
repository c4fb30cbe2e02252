// Stand-in for the journal renderer library: keeps the sections as text, saves them as a text file and prints nothing.
namespace Sage.Business.CRE
{
	using System;
	using System.Collections.Generic;
	using System.Drawing.Printing;
	using System.IO;
	using Sage.Business.Reporting;

	public class JournalService
	{
		private readonly List<ISection> headers = new List<ISection>();
		private readonly List<ISection> sections = new List<ISection>();
		private readonly List<ISection> footers = new List<ISection>();

		public void AddHeader(ISection section)
		{
			this.headers.Add(section);
		}

		public void AddFooter(ISection section)
		{
			this.footers.Add(section);
		}

		public void AddSection(ISection section)
		{
			this.sections.Add(section);
		}

		/// <summary>The stand-in renders no pages, so printing always fails.</summary>
		public void Print(PrinterSettings settings)
		{
			throw new NotSupportedException("The journal stand-in cannot print.");
		}

		/// <summary>Writes the journal as text to the path, or to a free path beside it when asked; gives the path written.</summary>
		public string SaveToFile(string path, bool uniquePath)
		{
			if (uniquePath)
			{
				path = this.NewUniquePath(path);
			}

			var lines = new List<string>();
			foreach (var section in this.headers)
			{
				lines.AddRange(section.GetLines());
			}

			foreach (var section in this.sections)
			{
				lines.AddRange(section.GetLines());
			}

			foreach (var section in this.footers)
			{
				lines.AddRange(section.GetLines());
			}

			File.WriteAllLines(path, lines);
			return path;
		}

		/// <summary>Gives the path itself when no file stands there, else the first free "name (n).ext" beside it.</summary>
		public string NewUniquePath(string path)
		{
			var folder = Path.GetDirectoryName(path) ?? string.Empty;
			var name = Path.GetFileNameWithoutExtension(path);
			var extension = Path.GetExtension(path);
			var candidate = path;
			for (var n = 1; File.Exists(candidate); n++)
			{
				candidate = Path.Combine(folder, string.Format("{0} ({1}){2}", name, n, extension));
			}

			return candidate;
		}
	}
}
