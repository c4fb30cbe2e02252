/*
 * Loads user-defined report functions from a JSON file and checks each mapping's query pattern
 * against the function's parameter names. GetUserCustomFuntions calls LoadUserCustomFunctions at
 * most once under a lock, then sets each function's Syntax from its name and parameter names. The
 * cache is shared static state, so the path given on the first load decides the list that every
 * later caller gets.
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
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
namespace MelsaLor.Utility {
	public static partial class UserCustomFunctionUtil {
		/// <summary>
		/// Null until the first load finishes; after that every caller receives this same list
		/// instance, whatever path it passes.
		/// </summary>
		private static System.Collections.Generic.List<MelsaLor.Framework.Models.ReportCustomFunction.ReportCustomFunction> customFunctions;
		private static object syncRoot = new object();
		public static System.Collections.Generic.List<MelsaLor.Framework.Models.ReportCustomFunction.ReportCustomFunction> GetUserCustomFuntions(string jsonFilePath) {
			// The outer test skips the lock once loaded; the inner test stops a thread that waited
			// on the lock from loading a second time.
			if (customFunctions == null) {
				lock (syncRoot) {
					if (customFunctions == null) {
						MelsaLor.Framework.Models.ReportCustomFunction.ReportUserCustomFunction userFunctions = LoadUserCustomFunctions(jsonFilePath);
						if (userFunctions != null && userFunctions.Functions.Count > A.h.tg(136)) {
							foreach (MelsaLor.Framework.Models.ReportCustomFunction.ReportCustomFunction function in userFunctions.Functions) {
								System.Collections.Generic.List<string> parameterNames = new System.Collections.Generic.List<string>();
								foreach (MelsaLor.Framework.Models.ReportCustomFunction.ReportCustomFunctionParameter parameter in function.Parameters) {
									parameterNames.Add(parameter.Name);
								}
								// Parameter names are joined in declaration order, so a function
								// with parameters a and b gets a, then b in its Syntax.
								function.Syntax = string.Format(A.i.tq(332), function.Name, string.Join(A.i.tq(351), parameterNames));
							}
						}
						customFunctions = userFunctions.Functions;
					}
				}
			}
			return customFunctions;
		}
		private static MelsaLor.Framework.Models.ReportCustomFunction.ReportUserCustomFunction LoadUserCustomFunctions(string filePath) {
			MelsaLor.Framework.Models.ReportCustomFunction.ReportUserCustomFunction result = new MelsaLor.Framework.Models.ReportCustomFunction.ReportUserCustomFunction();
			if (string.IsNullOrEmpty(filePath)) {
				return result;
			}
			string json = A.rg.ghj;
			// If the path is not found as given, it is retried under the application base
			// directory plus a fixed segment; if the file is missing there too, ReadAllText
			// throws.
			if (System.IO.File.Exists(filePath)) {
				json = System.IO.File.ReadAllText(filePath);
			} else {
				json = System.IO.File.ReadAllText(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, A.i.tq(356), filePath));
			}
			result = Newtonsoft.Json.JsonConvert.DeserializeObject<MelsaLor.Framework.Models.ReportCustomFunction.ReportUserCustomFunction>(json);
			bool isValid = (byte)A.h.tg(140) != 0;
			foreach (MelsaLor.Framework.Models.ReportCustomFunction.ReportCustomFunction function in result.Functions) {
				n closure = new n();
				// The closure holds this function's parameter names for the per-mapping test, and
				// dmn caches the delegate so it is built once per function rather than once per
				// mapping.
				closure.dmm = function.Parameters.Select(parameter => parameter.Name).ToList();
				foreach (MelsaLor.Framework.Models.ReportCustomFunction.ReportCustomFunctionMapping mapping in function.Mappings) {
					string pattern = mapping.FunctionQueryPattern;
					char[] separators = A.qy.ghb(A.h.tg(144));
					separators[A.h.tg(148)] = (char)A.h.tg(152);
					separators[A.h.tg(156)] = (char)A.h.tg(160);
					// The argument list comes from one piece of the pattern after splitting on the
					// two separators, with regex matches stripped; a pattern with no arguments
					// skips the check.
					string arguments = System.Text.RegularExpressions.Regex.Replace(pattern.Split(separators)[A.h.tg(164)], A.i.tq(363), string.Empty);
					if (!string.IsNullOrEmpty(arguments)) {
						char[] argumentSeparators = A.qy.ghb(A.h.tg(168));
						argumentSeparators[A.h.tg(172)] = (char)A.h.tg(176);
						System.Collections.Generic.List<string> argumentNames = arguments.Split(argumentSeparators).ToList();
						// The first mapping that fails this test aborts the whole load with an
						// exception, so a partly checked list is never returned.
						isValid = (argumentNames.Any(closure.dmn ?? (closure.dmn = new System.Func<string, bool>(closure.dmo))) ? 1 : 0) == A.h.tg(180);
						if (!isValid) {
							throw new System.Exception(MelsaLor.Resource.Messages.InvalidCustomFunctionParameter);
						}
					}
				}
			}
			return result;
		}
		private sealed partial class n {
			public System.Collections.Generic.List<string> dmm;
			public System.Func<string, bool> dmn;
		}
	}
}
