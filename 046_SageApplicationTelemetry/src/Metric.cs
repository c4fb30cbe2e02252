/*
 * Base class for checks defined in XML files. LoadAllMetrics scans a folder tree, and Create reads
 * the text of the <Type> element, finds a direct subclass in this assembly whose name matches it
 * ignoring case, and calls that subclass's static Deserialize(string). Subclasses implement
 * Evaluate and Resolve, returning a Status with bounds, a measured value and a pass flag.
 * FailureMessage fills «Property» placeholders in the template with property values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;

namespace Sage.ApplicationTelemetry
{
	/// <summary>
	/// Metric is a custom performance monitor.
	/// </summary>
	public abstract class Metric
	{
		[XmlIgnore]
		public virtual string Id { get { return $"{Type}¦{Application}"; } }
		public string Type { get; set; }
		public string Application { get; set; }
		public int Period { get; set; }
		public string Description { get; set; }
		public string Resolution { get; set; }
		public string FailureMessageTemplate { get; set; }
		[XmlIgnore]
		public string FailureMessage { get { return FormatMessage(FailureMessageTemplate); } }
		public bool HasResolution { get; set; }
		public double PredictedEvaluationDuration { get; set; }
		public double PredictedResolutionDuration { get; set; }

        public class Status
		{
            public double? MinValue { get; set; }
            public double? MaxValue { get; set; }
            public double? MeasuredValue { get; set; }
            public bool Passed { get; set; }
		}

        public abstract Status Evaluate();
        public abstract Status Resolve();

		public static List<Metric> LoadAllMetrics(string directoryName)
		{
            var list = new List<Metric>();

			// Searches subfolders too. Files that match no subclass give null and are left out.
			foreach (var fileName in Directory.GetFiles(directoryName, "*.xml", SearchOption.AllDirectories))
            {
                var metric = Create(fileName);

				if (metric != null)
	                list.Add(metric);
            }

            return list;
        }

		public static Metric Create(string fileName)
		{
			var xml = File.ReadAllText(fileName);
			var type = GetType(xml);

            // Only classes whose BaseType is Metric itself are matched. Invoke with a null target
            // requires Deserialize to be static.
            foreach (var metricType in typeof(Metric).Assembly.GetTypes())
            {
                if (metricType.BaseType != null)
					if (metricType.BaseType == typeof(Metric) && metricType.Name.Equals(type, StringComparison.OrdinalIgnoreCase))
					{
						var deserializer = metricType.GetMethod("Deserialize");
						if (deserializer != null)
						{
							var returnValue = deserializer.Invoke(null, new object[]{ xml });
							return (Metric)returnValue;
						}
					}
            }

			return null;
		}

		public static string GetType(string xml)
		{
			// Takes the text between the first <Type> and </Type>: for "<Type>Disk</Type>",
			// beginIndex is 6, endIndex is 10 and the result is "Disk".
			var beginIndex = xml.IndexOf("<Type>") + "<Type>".Length;
			var endIndex = xml.IndexOf("</Type>");
			return xml.Substring(beginIndex, endIndex - beginIndex);
		}

		/// <summary>
		/// Each «Name» is replaced by the next argument index, and the property value is appended
		/// to the argument list. For example, "Period {«Period»} of {0}" with objects {x} becomes
		/// "Period {1} of {0}" with arguments [x, Period]; the braces must be written around the
		/// placeholder. Calling GetType() here reaches object.GetType, so the subclass's properties
		/// are included.
		/// </summary>
		public String FormatMessage(string format, params object[] objects)
		{
			var returnValue = format;
			var list = objects.ToList();

			foreach (var property in GetType().GetProperties())
            {
				if (returnValue.Contains($"«{property.Name}»"))
				{
					returnValue = returnValue.Replace($"«{property.Name}»", list.Count().ToString());
					list.Add(property.GetMethod.Invoke(this, null));
				}
            }

			return string.Format(returnValue, list.ToArray());
		}
    }
}
