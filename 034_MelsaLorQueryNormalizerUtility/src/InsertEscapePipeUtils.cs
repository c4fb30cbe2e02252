/*
 * Rewrites SQL text by inserting the " ESCAPE '|' " clause after LIKE predicates. Both public
 * methods find LIKE case-insensitively and skip any match whose text up to the next semicolon is
 * not made only of single quotes, or that has no semicolon. InsertEscapePipe inserts at the first
 * ']', " AND ", " OR ", newline or string end, then passes the result to ReplaceEscapePipe.
 * InsertEscapePipeWithLowerFunction inserts after a CASE " Then", using the private helpers that
 * walk ") " positions. Every insert shifts later indices, so each search restarts from the point
 * of the last change.
 */
using System;

namespace MelsaLor.QueryNormalizer.Utility
{
    public static class InsertEscapePipeUtils
    {
        private const string ESCAPE_PIPE_CHAR = " ESCAPE '|' ";
        private const string LIKE_STR = "LIKE";
        private const string AND_STR = " AND ";
        private const string OR_STR = " OR ";
        private const string SEMICOLON_STR = ";";

        public static string InsertEscapePipe(string sql)
        {
            int iLikePos = 0;
            iLikePos = sql.IndexOf(LIKE_STR, StringComparison.OrdinalIgnoreCase);

            while (iLikePos >= 0) // found an like operator
            {
                // Checks begin just after the keyword, so the LIKE that was found is not matched
                // again.
                iLikePos = iLikePos + LIKE_STR.Length;
                bool bInvalidCharFound = false;
                // cutoff escape index
                int iCutoffPos = sql.IndexOf(SEMICOLON_STR, iLikePos);

                // Every character from after LIKE up to the semicolon must be '\''; a space or any
                // other character marks the match invalid, e.g. "LIKE'';" passes while "LIKE 'a';"
                // fails.
                for (int i = iLikePos; i < iCutoffPos; i++) // research for special char in expression that will affect on result
                {
                    var charAt = sql[i];

                    if (charAt.Equals('\'') == false)
                    {
                        bInvalidCharFound = true;
                        break;
                    }
                }

                // With no semicolon the cutoff is -1 and the scan above never runs, so this test
                // is what rejects that case.
                if (iCutoffPos < 0 || bInvalidCharFound)
                {
                    iLikePos = sql.IndexOf(LIKE_STR, iLikePos, StringComparison.OrdinalIgnoreCase);
                    continue;
                }

                int iCaseThenIndex = 0;
                int iBracketCloseIndex = iCutoffPos;
                int iGoIndex = sql.IndexOf(Environment.NewLine, iBracketCloseIndex);

                // andIndex and orIndex are the first occurrences after the semicolon, so x stops
                // at the first ']' or at the exact start of " AND " or " OR ".
                for (int x = iBracketCloseIndex; x < sql.Length; x++)
                {
                    var andIndex = sql.IndexOf(AND_STR, iBracketCloseIndex);
                    var orIndex = sql.IndexOf(OR_STR, iBracketCloseIndex);

                    if (sql[x].Equals(']') || andIndex == x || orIndex == x)
                    {
                        iCaseThenIndex = x;
                        break;
                    }
                }

                // Zero means no stop was found before the string end, so the clause is appended at
                // the end.
                if (iCaseThenIndex == 0)
                {
                    iCaseThenIndex = sql.Length;
                }

                // A newline that comes before the chosen stop wins, keeping the clause on the
                // LIKE's line.
                if ((iGoIndex > 0) && (iGoIndex < iCaseThenIndex))
                {
                    iCaseThenIndex = iGoIndex;
                }

                sql = sql.Insert(iCaseThenIndex, ESCAPE_PIPE_CHAR);
                // Searching from the insertion point keeps earlier LIKEs from being handled twice.
                iLikePos = sql.IndexOf(LIKE_STR, iCaseThenIndex, StringComparison.OrdinalIgnoreCase);
            }

            return ReplaceEscapePipe(sql);
        }

        public static string InsertEscapePipeWithLowerFunction(string sql)
        {
            var iLikePos = 0;
            var iCutoffPos_1 = 0;
            var iCutoffPos_2 = 0;
            var iCutoffPos_3 = 0;

            iLikePos = sql.IndexOf(LIKE_STR, StringComparison.OrdinalIgnoreCase);
            var containsOR = false;

            while (iLikePos >= 0) // found an like operator
            {
                iLikePos = iLikePos + LIKE_STR.Length;
                var bInvalidCharFound = false;

                // Cutoff 1 is an existing escape clause, 2 is " OR ", 3 is " AND " and 4 is the
                // semicolon, all searched from after LIKE; once containsOR is set it stays true
                // for later matches.
                iCutoffPos_1 = sql.IndexOf(ESCAPE_PIPE_CHAR, iLikePos, StringComparison.OrdinalIgnoreCase);
                iCutoffPos_2 = sql.IndexOf(OR_STR, iLikePos, StringComparison.OrdinalIgnoreCase);
                iCutoffPos_3 = sql.IndexOf(AND_STR, iLikePos, StringComparison.OrdinalIgnoreCase);  // cutoff escape index
                var iCutoffPos_4 = sql.IndexOf(SEMICOLON_STR, iLikePos);

                for (var i = iLikePos; i < iCutoffPos_4; i++) // research for special char in expression that will affect on result
                {
                    var charAt = sql[i];

                    if (charAt.Equals('\'') == false)
                    {
                        bInvalidCharFound = true;
                        break;
                    }
                }

                if (iCutoffPos_4 < 0 || bInvalidCharFound)
                {
                    iLikePos = sql.IndexOf(LIKE_STR, iLikePos);

                    continue;
                }

                // Only iCutoffPos_4 and containsOR come back through ref; this method's sql string
                // is the same after the call.
                InsertEscapePipeHelper(sql, ref iCutoffPos_4, ref containsOR, iLikePos, iCutoffPos_1, iCutoffPos_2, iCutoffPos_3);

                // This search is case-sensitive, and the +5 used below is the length of " Then",
                // placing the clause right after that keyword.
                var caseThenIndex = sql.IndexOf(" Then", iCutoffPos_4); // CASE WHEN ELSE...
                if (caseThenIndex > 0)
                {
                    if (containsOR)
                    {
                        sql = sql.Insert(caseThenIndex + 5, ESCAPE_PIPE_CHAR);
                    }
                    else
                    {
                        var elseIndex = sql.IndexOf(" ELSE", iCutoffPos_4);
                        var iGoIndex = sql.IndexOf(Environment.NewLine, iCutoffPos_4);
                        // When " ELSE" lies between the cutoff and Then, it comes before Then, so
                        // inserting after Then first leaves elseIndex valid for the second insert.
                        if (IsInBetweenCase(elseIndex, iCutoffPos_4, caseThenIndex))
                        {
                            sql = sql.Insert(caseThenIndex + 5, ESCAPE_PIPE_CHAR);
                            sql = sql.Insert(elseIndex, " else (");
                        }
                        else if ((iGoIndex > iCutoffPos_4) && (iGoIndex < caseThenIndex))
                        {
                            // Without an ELSE, the clause is added only if a newline lies between
                            // the cutoff and Then.
                            sql = sql.Insert(caseThenIndex + 5, ESCAPE_PIPE_CHAR);
                        }
                    }
                }

                // Resumes at Then when one was found, otherwise just past the current keyword.
                iLikePos = sql.IndexOf(LIKE_STR, caseThenIndex < 0 ? iLikePos : caseThenIndex, StringComparison.OrdinalIgnoreCase);
            }

            return sql;
        }

        /// <summary>
        /// For each escape clause followed, after spaces, by '(' whose first ')' comes after a
        /// newline, adds a clause after that ')' and a newline at the newline position; the later
        /// insert goes first so iGoIndex stays valid.
        /// </summary>
        private static string ReplaceEscapePipe(string s)
        {
            for (var iEscIndex = s.IndexOf(ESCAPE_PIPE_CHAR, StringComparison.OrdinalIgnoreCase);
                 iEscIndex > 0;
                 iEscIndex += ESCAPE_PIPE_CHAR.Length, iEscIndex = s.IndexOf(ESCAPE_PIPE_CHAR, Math.Min(iEscIndex, s.Length), StringComparison.OrdinalIgnoreCase))
            {
                iEscIndex += ESCAPE_PIPE_CHAR.Length;
                while (iEscIndex < s.Length && s[iEscIndex] == ' ')
                {
                    iEscIndex += 1;
                }

                if (iEscIndex < s.Length && s[iEscIndex] == '(')
                {
                    var iGoIndex = s.IndexOf(Environment.NewLine, iEscIndex + 1);
                    // No newline after the parenthesis gives -1 here, so the clause is left as is.
                    if (iGoIndex <= iEscIndex)
                    {
                        continue;
                    }

                    var iCloseBracket = s.IndexOf(')', iEscIndex + 1);
                    // This also catches a missing ')' (-1), because any found newline is then at
                    // or after it.
                    if (iGoIndex >= iCloseBracket)
                    {
                        continue;
                    }

                    s = s.Insert(iCloseBracket + 1, ESCAPE_PIPE_CHAR);
                    s = s.Insert(iGoIndex, Environment.NewLine);
                }
            }

            return s;
        }

        /// <summary>
        /// Walks each ") " after the semicolon cutoff; when none exists it returns with containsOR
        /// unchanged, otherwise containsOR becomes true.
        /// </summary>
        private static void InsertEscapePipeHelper(
            string sql, ref int iCutoffPos_4, ref bool containsOR, int iLikePos, int iCutoffPos_1, int iCutoffPos_2, int iCutoffPos_3)
        {
            var bracketCloseIndex = sql.IndexOf(") ", iCutoffPos_4);

            if (bracketCloseIndex < 0)
            {
                return;
            }

            var bHasAndOrCondition = iCutoffPos_2 >= 0 || iCutoffPos_3 >= 0;

            if (containsOR == false)
            {
                containsOR = bracketCloseIndex >= 0;
            }

            while (bracketCloseIndex >= 0)
            {
                if (!bHasAndOrCondition)
                {
                    // Without AND or OR after LIKE, the walk stops at a bracket at or before the
                    // LIKE end, or at or after an existing escape clause.
                    if (bracketCloseIndex <= iLikePos || (iCutoffPos_1 >= 0 && bracketCloseIndex >= iCutoffPos_1))
                    {
                        break;
                    }
                }
                else if (!IsMatchOtherCases(bracketCloseIndex, iLikePos, iCutoffPos_2, iCutoffPos_3, iCutoffPos_1))
                {
                    break;
                }

                GetEscapeIndexAndInsertBracketCloseIndex(ref sql, ref iCutoffPos_4, ref bracketCloseIndex);
            }
        }
        
        /// <summary>
        /// Both bounds are exclusive: 10 between 5 and 20 is true, and -1 is false for any lower
        /// bound of -1 or more.
        /// </summary>
        private static bool IsInBetweenCase(int elseIndex, int iLikePos, int iLengthOfGreatesPos)
        {
            return elseIndex > iLikePos
                   && elseIndex < iLengthOfGreatesPos;
        }

        /// <summary>
        /// The call passes its arguments in a different order, so here iCutoffPos_3 holds the OR
        /// position, iCutoffPos_1 the AND position and iCutoffPos_2 the escape-clause position.
        /// Example: bracket 30, LIKE 10, values 25, 40 and 50 reach the innermost test and give 30
        /// &gt;= 25 and 30 &lt; 40, so true.
        /// </summary>
        private static bool IsMatchOtherCases(
            int bracketCloseIndex, int iLikePos, int iCutoffPos_3, int iCutoffPos_1, int iCutoffPos_2)
        {
            if (iCutoffPos_1 < iCutoffPos_2)
            {
                if (iCutoffPos_2 >= 0)
                {
                    if (iCutoffPos_3 < iCutoffPos_2 && iCutoffPos_3 >= 0 || iCutoffPos_1 < iCutoffPos_2 && iCutoffPos_1 >= 0)
                    {
                        if (bracketCloseIndex > iLikePos)
                        {
                            return bracketCloseIndex >= iCutoffPos_3 && bracketCloseIndex < iCutoffPos_1;
                        }

                        return false;
                    }

                    return bracketCloseIndex > iLikePos;
                }

                return bracketCloseIndex > iLikePos;
            }

            return bracketCloseIndex > iLikePos;
        }

        /// <summary>
        /// Moves the cutoff past the current ") " and finds the next one from there, so each pass
        /// of the helper's loop advances.
        /// </summary>
        private static void GetEscapeIndexAndInsertBracketCloseIndex(ref string sql, ref int iCutoffPos_4, ref int bracketCloseIndex)
        {
            iCutoffPos_4 = bracketCloseIndex + 2; // len(") ") = 2
            var iCutoffPos_2 = sql.IndexOf(OR_STR, iCutoffPos_4);
            var iCutoffPos_3 = sql.IndexOf(AND_STR, iCutoffPos_4);

            // An OR is duplicated only when it precedes a found AND; when AND is -1 nothing is
            // inserted.
            if (IsInBetweenCase(iCutoffPos_2, iCutoffPos_4, iCutoffPos_3))
            {
                sql = sql.Insert(iCutoffPos_2, OR_STR);
            }

            bracketCloseIndex = sql.IndexOf(") ", iCutoffPos_4);
        }
    }
}
