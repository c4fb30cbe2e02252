/*
 * Lays out a list of report parts as nested tables for export, with subclasses supplying the
 * actual table, row, cell and margin elements. BuildLayout first places the parts in
 * PosX-then-PosY order, moving any that overlap a part already placed, and records them in
 * CompletedPart. It then passes the combined bounds to BuildContent. BuildContent recurses: it
 * splits the parts into column groups, else row groups, else builds one merge table or splits off
 * lower parts. Element objects are handled through dynamic, so whatever the abstract factories
 * return must have an AppendChild method.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace MelsaLor.Exporting
{
    public abstract class ManagePosition
    {
        #region Common Properties
        /// <summary>
        /// Width and height limits on a region's bounds; a region must be under both before
        /// BuildContent lays it out as one merge table instead of splitting off lower parts.
        /// </summary>
        private readonly int LimitWidth = 100;
        private readonly int LimitHeight = 50;
        /// <summary>
        /// Input parts, kept as given by the constructor; CheckForOverLapElement changes their
        /// StartX and StartY while placing them.
        /// </summary>
        protected List<ReportPartContentElement> PartList;
        /// <summary>
        /// Parts in the order they were placed, with overlaps resolved; Width and BuildLayout read
        /// their bounds from this list.
        /// </summary>
        protected List<ReportPartContentElement> CompletedPart;
        #endregion

        public ManagePosition(List<ReportPartContentElement> partList)
        {
            PartList = partList;
            CompletedPart = new List<ReportPartContentElement>();
        }

        /// <summary>
        ///     Gets the width.
        /// </summary>
        /// <value>The width.</value>
        public int Width
        {
            // Scales the largest Right among placed parts by 8, e.g. a maximum Right of 12 gives
            // 96; before anything is placed it returns 4.
            get
            {
                if (CompletedPart.Count == 0)
                {
                    return 4;
                }

                var size = CompletedPart.Max(i => i.Right);
                return size * 8;
            }
        }

        #region Common Method

        /// <summary>
        /// Build report content by merge table algorithm
        /// </summary>
        /// <returns></returns>
        public object BuildLayout()
        {
            // An empty input gives null; the Min and Max calls below would throw on an empty
            // CompletedPart.
            if (!PartList.Any())
            {
                return null;
            }
            SortLayoutElementLoop();

            // The outer bounds of all placed parts become the starting region for the recursive
            // build.
            var top = CompletedPart.Min(i => i.Top);
            var bottom = CompletedPart.Max(i => i.Bottom);
            var left = CompletedPart.Min(i => i.Left);
            var right = CompletedPart.Max(i => i.Right);
            return BuildContent(CompletedPart, top, bottom, left, right);
        }
        /// <summary>
        /// Sort report part content
        /// </summary>
        private void SortLayoutElementLoop()
        {
            // Sorting by PosX, then PosY, places parts column by column, so each part is compared
            // only with parts placed before it.
            var sortedPart = from p in PartList orderby p.PosX, p.PosY select p;
            foreach (var part in sortedPart)
            {
                CheckForOverLapElement(part);
            }
        }

        /// <summary>
        /// Find overlap position
        /// </summary>
        /// <param name="part"></param>
        /// <param name="setWidth"></param>
        private void CheckForOverLapElement(ReportPartContentElement part, bool setWidth = false)
        {
            // Each already placed part that overlaps the new one moves one of the two. Either the
            // new part goes below or right of it, or the placed part is pushed below the new one
            // and checked again.
            foreach (var completed in CompletedPart)
            {
                if (ReferenceEquals(completed, part))
                {
                    continue;
                }
                if (completed.OverlapWith(part))
                {
                    if (part.PosX == completed.PosX)
                    {
                        // Same column: the new part starts just below the placed one, e.g. StartY
                        // 0 and Height 5 give StartY 5.
                        part.StartY = completed.StartY + completed.Height;
                    }
                    else if (part.PosY == completed.PosY)
                    {
                        part.StartX = completed.StartX + completed.Width;
                    }
                    else if (part.PosY > completed.PosY)
                    {
                        part.StartY = completed.StartY + completed.Height;
                    }
                    else if (part.PosY < completed.PosY)
                    {
                        // The placed part sits lower in the grid, so it moves below the new part.
                        // It is then rechecked against the others, with setWidth true so it is not
                        // added a second time.
                        completed.StartY = part.StartY + part.Height;
                        CheckForOverLapElement(completed, true);
                    }
                    else if (part.PosX > completed.PosX)
                    {
                        part.StartX = completed.StartX + completed.Width;
                    }
                    else if (part.PosX < completed.PosX)
                    {
                        completed.StartX = part.StartX + part.Width;
                        CheckForOverLapElement(completed, true);
                    }
                }
            }

            // Recursive rechecks pass setWidth true, so nothing is added to CompletedPart while an
            // outer foreach is still enumerating it; adding then would throw
            // InvalidOperationException.
            if(!setWidth)
                CompletedPart.Add(part);
        }
        #endregion

        #region Merge Table Method

        /// <summary>
        /// Margin elements used by the single-part case of BuildContent. A cell is appended to the
        /// result of GetMarginTop, and that result is added to the table, so it must accept both.
        /// </summary>
        protected abstract object GetMarginLeft(int size);
        protected abstract object GetMarginTop(int size);

        /// <summary>
        /// Build report content by merge table algorithm
        /// </summary>
        /// <param name="table"></param>
        /// <param name="completedPart"></param>
        /// <param name="top"></param>
        /// <param name="bottom"></param>
        /// <param name="left"></param>
        /// <param name="right"></param>
        protected abstract void BuildMergeTable(object table, List<ReportPartContentElement> completedPart, int top,
            int bottom, int left, int right);

        /// <summary>
        /// Get Table Element
        /// </summary>
        /// <returns></returns>
        protected abstract object GetTable();

        /// <summary>
        /// Get Row Element
        /// </summary>
        /// <returns></returns>
        protected abstract object GetRow();

        /// <summary>
        /// Get Cell Element
        /// </summary>
        /// <returns></returns>
        protected abstract object GetCell(int colspan = 1, int rowspan = 1);
        /// <summary>
        /// Build Content to export
        /// </summary>
        /// <param name="completedPart"></param>
        /// <param name="top"></param>
        /// <param name="bottom"></param>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        private object BuildContent(List<ReportPartContentElement> completedPart, int top, int bottom, int left,
            int right)
        {
            // An empty group gives null, which AppendRow and AppendColumn then skip.
            if (completedPart.Count <= 0)
            {
                return null;
            }

            // One part becomes a table holding an optional top margin, then a row with an optional
            // left margin and a cell around the part's content. For example, with part.Top 12 and
            // region top 10, the top margin is GetMarginTop(2).
            if (completedPart.Count == 1)
            {
                var part = completedPart.First();
                var table = GetTable();
                if (part.Top > top)
                {
                    var marginTop = this.GetMarginTop(part.Top - top);
                    dynamic marginDynamic = marginTop;
                    marginDynamic.AppendChild(GetCell());
                    dynamic tableDynamic = table;
                    tableDynamic.AppendChild(marginDynamic);
                }

                var row = GetRow();
                if (part.Left > left)
                {
                    dynamic rowDynamic = row;
                    rowDynamic.AppendChild(GetMarginLeft(part.Left - left));
                }
                var cell = GetCell();
                ((dynamic)cell).AppendChild(part.GetReportPartContent());
                ((dynamic)row).AppendChild(cell);
                ((dynamic)table).AppendChild(row);
                return table;
            }

            var tbl = GetTable();
            // Column splitting is tried before row splitting; both write into tbl only when they
            // find more than one group.
            var isDivided = DivideByColumn(tbl, completedPart, top, bottom, left, right);
            if (!isDivided)
            {
                isDivided = DivideByRow(tbl, completedPart, top, bottom, left, right);
            }

            if (!isDivided)
            {
                // Small regions are laid out as one merge table. For example, top 0, bottom 49,
                // left 0 and right 99 pass, but bottom 50 does not.
                if (bottom - top < LimitHeight && right - left < LimitWidth)
                {
                    BuildMergeTable(tbl, completedPart, top, bottom, left, right);
                }
                else
                {
                    // For a large region that cannot be divided, parts whose Top lies below the
                    // highest Top are split off. They are built first as their own row, then the
                    // top-aligned rest follows as another row.
                    var minTop = completedPart.Min(i => i.Top);
                    var overEdge = completedPart.FindAll(i => i.Top > minTop);
                    // If every part shares the highest Top, nothing can be split off and the merge
                    // table is built anyway.
                    if (overEdge.Count == 0)
                    {
                        BuildMergeTable(tbl, completedPart, top, bottom, left, right);
                        return tbl;
                    }
                    // This removes the split-off parts from the caller's list itself, so the
                    // second recursive call sees only the top-aligned parts.
                    completedPart.RemoveAll(i => i.Top > minTop);
                    ((dynamic)this).AppendRow(tbl,
                        BuildContent(overEdge, top, overEdge.Max(i => i.Bottom), left, right));
                    ((dynamic)this).AppendRow(tbl, BuildContent(completedPart, top, bottom, left, right));
                }
            }
            return tbl;
        }

        /// <summary>
        /// Divide outer column by adding table
        /// </summary>
        /// <param name="table"></param>
        /// <param name="completedPart"></param>
        /// <param name="top"></param>
        /// <param name="bottom"></param>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        private bool DivideByColumn(object table, List<ReportPartContentElement> completedPart, int top, int bottom,
            int left, int right)
        {
            // OnGroup is shared with DivideByRow and with deeper recursion on the same elements,
            // so it is cleared before grouping.
            completedPart.ForEach(i => i.OnGroup = false);
            var groupList = new List<List<ReportPartContentElement>>();
            // Each ungrouped part starts a new group, collecting every part reachable through
            // OnColumn links.
            completedPart.ForEach(i =>
            {
                if (i.OnGroup)
                {
                    return;
                }
                var group = new List<ReportPartContentElement>();
                FindOutColumn(group, i);
                groupList.Add(group);
            });
            if (groupList.Count <= 1)
            {
                return false;
            }

            // Groups become side-by-side cells of a single row, ordered by their leftmost edge.
            // Each gets a left bound equal to the previous group's right edge. For example, groups
            // spanning 0 to 10 and 15 to 30 get left bounds 0 and 10, so the second group's part
            // gets a left margin of 5.
            var groupArray = from g in groupList orderby g.Min(i => i.Left) select g;
            var row = GetRow();
            var currentPosX = left;
            foreach (var group in groupArray)
            {
                var pos = group.Max(i => i.Right);
                ((dynamic)this).AppendColumn(row, BuildContent(group, top, bottom, currentPosX, pos));
                currentPosX = pos;
            }
            ((dynamic)table).AppendChild(row);
            return true;
        }

        /// <summary>
        /// Divide outer row by adding table
        /// </summary>
        /// <param name="table"></param>
        /// <param name="completedPart"></param>
        /// <param name="top"></param>
        /// <param name="bottom"></param>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        private bool DivideByRow(object table, List<ReportPartContentElement> completedPart, int top, int bottom,
            int left, int right)
        {
            // Same grouping as DivideByColumn, but it follows OnRow links.
            completedPart.ForEach(i => i.OnGroup = false);
            var groupList = new List<List<ReportPartContentElement>>();
            completedPart.ForEach(i =>
            {
                if (i.OnGroup)
                {
                    return;
                }
                var group = new List<ReportPartContentElement>();
                FindOutColumn(group, i, true);
                groupList.Add(group);
            });
            if (groupList.Count <= 1)
            {
                return false;
            }

            // Each group, ordered by its highest Top, becomes its own row. Its top bound is the
            // previous group's lowest Bottom, so vertical gaps become top margins inside that
            // group.
            var groupArray = from g in groupList orderby g.Min(i => i.Top) select g;
            var currentPosY = top;
            foreach (var group in groupArray)
            {
                var pos = group.Max(i => i.Bottom);
                ((dynamic)this).AppendRow(table, BuildContent(group, currentPosY, pos, left, right));
                currentPosY = pos;
            }
            return true;
        }

        /// <summary>
        /// Group element over column or row by relation
        /// </summary>
        /// <param name="groupList"></param>
        /// <param name="element"></param>
        /// <param name="onColumn"></param>
        private void FindOutColumn(List<ReportPartContentElement> groupList, ReportPartContentElement element,
            bool onColumn = false)
        {
            // The OnGroup check stops the depth-first walk from revisiting a part, so cyclic links
            // end instead of recursing without limit.
            if (element.OnGroup)
            {
                return;
            }
            element.OnGroup = true;
            groupList.Add(element);
            // When onColumn is true the walk follows OnRow links; otherwise it follows OnColumn
            // links.
            if (onColumn)
            {
                element.OnRow.ForEach(i => FindOutColumn(groupList, i, true));
            }
            else
            {
                element.OnColumn.ForEach(i => FindOutColumn(groupList, i));
            }
        }

        /// <summary>
        /// Append Row to Table
        /// </summary>
        /// <param name="table"></param>
        /// <param name="content"></param>
        private void AppendRow(object table, object content)
        {
            // A null result from BuildContent adds no row.
            if (content == null)
            {
                return;
            }

            // The content is wrapped in a single cell inside a new row, and that row is appended
            // to the table.
            var row = GetRow();
            ((dynamic)this).AppendColumn(row, content);
            ((dynamic)table).AppendChild(row);
        }

        /// <summary>
        /// Append Column after Row
        /// </summary>
        /// <param name="row"></param>
        /// <param name="content"></param>
        private void AppendColumn(object row, object content)
        {
            // A null result from BuildContent adds no cell, so the row gets fewer cells than
            // groups.
            if (content == null)
            {
                return;
            }
            var cell = GetCell();
            ((dynamic)cell).AppendChild(content);
            ((dynamic)row).AppendChild(cell);
        }
        #endregion
    }
}
