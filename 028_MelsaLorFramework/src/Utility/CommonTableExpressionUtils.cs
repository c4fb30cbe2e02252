/*
 * Splits a query that opens with a common table expression into its definition text and the
 * statement that follows. FindDefinitionEndIndex checks the leading keyword, then walks the
 * characters from a start marker. It counts opening and closing characters that lie outside
 * regex-matched literals. The public methods only compare against the index it returns or cut the
 * query at that index.
 */
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;
using System;
using System.Security.Cryptography;
using System.Collections.Concurrent;
using MelsaLor.Framework.CustomConfiguration;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportCustomFunction;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Attributes;
using MelsaLor.Framework.Enums;
using MelsaLor.Logging;
using MelsaLor.Resource;
using MelsaLor.Utility;
namespace MelsaLor.Framework.Utility {
	public class CommonTableExpressionUtils {
		private const string WithKeyword = "WITH";
		private const string AsKeyword = "AS";
		public CommonTableExpressionUtils() {
		}
		public static bool IsCommonTableExpression(string query) {
			return FindDefinitionEndIndex(query) > A.h.tg(192);
		}
		public static string ExtractCommonTableExpressionDefinition(string query) {
			// FindDefinitionEndIndex trims its own copy, so its index is valid only against a
			// string trimmed the same way.
			query = query.Trim();
			string definition = string.Empty;
			int endIndex = FindDefinitionEndIndex(query);
			if (endIndex > A.h.tg(196)) {
				// The definition starts just past the first occurrence of the keyword and runs to
				// endIndex plus a fixed offset.
				int startIndex = query.IndexOf(A.i.tq(449), (System.StringComparison)A.h.tg(200)) + A.i.tq(449).Length;
				int length = endIndex + A.h.tg(204) - startIndex;
				definition = query.Substring(startIndex, length).Trim();
			}
			return definition;
		}
		public static string ExtractCommonTableExpressionBody(string query) {
			query = query.Trim();
			string body = string.Empty;
			int endIndex = FindDefinitionEndIndex(query);
			if (endIndex > A.h.tg(208)) {
				body = query.Substring(endIndex + A.h.tg(212)).Trim();
			}
			return body;
		}
		private static int FindDefinitionEndIndex(string query) {
			int endIndex = A.h.tg(216);
			query = (query ?? string.Empty).Trim();
			if (string.IsNullOrWhiteSpace(query) || !query.Replace(A.i.tq(458), A.i.tq(461)).Replace(A.i.tq(464), A.i.tq(461)).Trim().StartsWith(A.i.tq(449), (System.StringComparison)A.h.tg(220))) {
				return endIndex;
			}
			int openCount = A.h.tg(224);
			int closeCount = A.h.tg(228);
			bool afterDefinition = (byte)A.h.tg(232) != 0;
			string literalPattern = A.i.tq(467);
			// Literal spans are matched once up front, and each counted character is checked
			// against them so that characters inside literals do not affect the balance.
			System.Text.RegularExpressions.MatchCollection literals = System.Text.RegularExpressions.Regex.Matches(query, literalPattern);
			int index = query.IndexOf(A.i.tq(502), (System.StringComparison)A.h.tg(236));
			if (index == A.h.tg(240)) {
				return endIndex;
			}
			for (; index < query.Length; index += A.h.tg(288)) {
				// After a definition balances, one specific character outside literals resumes
				// counting for another definition; skipped characters and literal spans are passed
				// over, and any other character ends the scan.
				if (afterDefinition) {
					if (query[index] == A.h.tg(244) && !IsInsideMatch(index, literals)) {
						afterDefinition = (byte)A.h.tg(248) != 0;
						continue;
					}
					if (query[index] == A.h.tg(252) || IsInsideMatch(index, literals)) {
						continue;
					}
					break;
				}
				if (query[index].Equals((char)A.h.tg(256)) && !IsInsideMatch(index, literals)) {
					openCount += A.h.tg(260);
				}
				if (query[index].Equals((char)A.h.tg(264)) && !IsInsideMatch(index, literals)) {
					closeCount += A.h.tg(268);
				}
				// When openings and closings balance, the index is recorded and the counts reset,
				// so with chained definitions endIndex ends at the last one that balances.
				if (openCount > A.h.tg(272) && openCount == closeCount) {
					endIndex = index;
					openCount = A.h.tg(276);
					closeCount = A.h.tg(280);
					afterDefinition = (byte)A.h.tg(284) != 0;
				}
			}
			return endIndex;
		}
		private static bool IsInsideMatch(int index, System.Text.RegularExpressions.MatchCollection matches) {
			if (matches.Count == 0) {
				return A.h.tg(292) != 0;
			}
			// Each call scans the matches in order, so the walk costs the number of characters
			// times the number of matches.
			foreach (object item in matches) {
				System.Text.RegularExpressions.Match match = A.rf.ghi(item);
				if (index >= match.Index && index < match.Index + match.Length) {
					return A.h.tg(296) != 0;
				}
			}
			return A.h.tg(300) != 0;
		}
	}
}
