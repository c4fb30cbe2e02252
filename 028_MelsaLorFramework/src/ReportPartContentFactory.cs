/*
 * Maps string keys to report part content types and creates instances of them. The type
 * initializer fills the shared concurrent dictionary from the default registry. Init lets more
 * registries add to that dictionary, and Create instantiates the type registered for a key.
 * TypeExtension separately collects a type's constant field values by reflection.
 */
using MelsaLor.Framework.Attributes;
using MelsaLor.Framework.CustomConfiguration;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportCustomFunction;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Logging;
using MelsaLor.Resource;
using MelsaLor.Utility;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
namespace MelsaLor.Framework {
	public static class ReportPartContentFactory {
		private static readonly System.Collections.Concurrent.ConcurrentDictionary<string, System.Type> contentTypes;
		static ReportPartContentFactory() {
			contentTypes = new System.Collections.Concurrent.ConcurrentDictionary<string, System.Type>();
			MelsaLor.Framework.CustomConfiguration.DefaultReportPartContentRegistry defaultRegistry = new MelsaLor.Framework.CustomConfiguration.DefaultReportPartContentRegistry();
			defaultRegistry.Register(contentTypes);
		}
		/// <summary>
		/// Every registry writes into the same dictionary that Create reads, so Init must run
		/// before Create is asked for keys those registries add.
		/// </summary>
		public static void Init(System.Collections.Generic.IEnumerable<MelsaLor.Framework.CustomConfiguration.IReportPartContentRegistry> registries) {
			foreach (MelsaLor.Framework.CustomConfiguration.IReportPartContentRegistry registry in registries) {
				registry.Register(contentTypes);
			}
		}
		public static MelsaLor.Framework.Models.ReportDesigner.ReportPartContent Create(string typeKey) {
			// An unknown key throws ArgumentOutOfRangeException; a null key makes
			// ConcurrentDictionary throw ArgumentNullException first.
			if (!contentTypes.ContainsKey(typeKey)) {
				throw new System.ArgumentOutOfRangeException(A.i.tq(370));
			}
			System.Type contentType = contentTypes[typeKey];
			// Activator.CreateInstance needs a public parameterless constructor on the registered
			// type and throws if there is none.
			return A.rq.ght(System.Activator.CreateInstance(contentType));
		}
	}
	public static class TypeExtension {
		public static System.Collections.Generic.IList<T> GetAllPublicConstantValues<T>(this System.Type type) {
			System.Reflection.FieldInfo[] fields = type.GetFields((System.Reflection.BindingFlags)A.h.tg(184));
			return fields
				.Where(field => {
					// Only const fields pass, because IsLiteral without IsInitOnly excludes
					// readonly fields; the field type must also pass qx.gha against T before the
					// raw value is cast to T.
					if (field.IsLiteral && !field.IsInitOnly) {
						return A.qx.gha(field.FieldType, typeof(T));
					}
					return A.h.tg(18335) != 0;
				})
				.Select(field => (T)field.GetRawConstantValue())
				.ToList();
		}
	}
}
