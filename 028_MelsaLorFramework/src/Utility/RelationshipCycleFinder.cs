/*
 * Finds simple cycles in an undirected graph given as rows of two vertex numbers, one edge per
 * row. FindCycles starts a depth-first path from each vertex cell, and FindNewLines extends that
 * path recursively. Each closed cycle is normalised, so the same cycle found from another start or
 * in the other direction is discarded. Found cycles accumulate in items, which is never cleared,
 * so a second call on the same instance also returns the earlier results.
 */
using System.Collections.Generic;

namespace MelsaLor.Framework.Utility
{
    public class RelationshipCycleFinder
    {
        int[,] graph;
        List<int[]> items = new List<int[]>();

        public List<int[]> FindCycles(int[,] graph)
        {
            this.graph = graph;
            for (var i = 0; i < this.graph.GetLength(0); i++)
            {
                for (var j = 0; j < this.graph.GetLength(1); j++)
                {
                    var tmpItem = new int[1];
                    tmpItem[0] = this.graph[i, j];
                    FindNewLines(tmpItem);
                }
            }

            return items;
        }

        void FindNewLines(int[] line)
        {
            // Paths are built by prepending, so line[0] is the current vertex and the last entry
            // is the starting vertex. For edges (1,2), (2,3), (3,1), starting at 1, the path grows
            // as [1], then [2,1], then [3,2,1].
            var start = line[0];
            var next = 0;
            var tmpLine = new int[line.Length + 1];

            for (var i = 0; i < graph.GetLength(0); i++)
            {
                for (var j = 0; j <= 1; j++)
                {
                    if (graph[i, j] != start) continue;

                    next = graph[i, (j + 1) % 2];

                    if (IsVisited(next, line))
                    {
                        // Paths of one or two vertices are skipped, so walking an edge straight
                        // back does not count as a cycle. A cycle needs at least three vertices.
                        if (line.Length <= 2) continue;

                        // A cycle is recorded when the neighbour equals the last entry
                        // of the path.
                        if (next == line[line.Length - 1])
                        {
                            var rotatedTmpItem = FiniCycle(line);
                            var reversedTmpItem = ReverseItem(rotatedTmpItem);

                            // Both orientations are checked. [3,2,1] rotates to [1,3,2] and
                            // reverses to [1,2,3], so the same triangle found the other way round
                            // is not added again.
                            if (IsCycle(rotatedTmpItem) && IsCycle(reversedTmpItem))
                            {
                                items.Add(rotatedTmpItem);
                            }
                        }

                        continue;
                    }

                    tmpLine[0] = next;
                    System.Array.Copy(line, 0, tmpLine, 1, line.Length);
                    FindNewLines(tmpLine);
                }
            }
        }

        bool IsEqualItem(int[] x, int[] y)
        {
            var isEqual = x[0] == y[0] && x.Length == y.Length;

            for (var i = 0; isEqual && i < x.Length; i++)
                if (x[i] != y[i])
                    isEqual = false;

            return isEqual;
        }

        int[] ReverseItem(int[] item)
        {
            var newItem = new int[item.Length];

            for (var i = 0; i < item.Length; i++)
                newItem[i] = item[item.Length - 1 - i];

            return FiniCycle(newItem);
        }

        int[] FiniCycle(int[] x)
        {
            var y = new int[x.Length];
            var minNo = GetMinNo(x);

            System.Array.Copy(x, 0, y, 0, x.Length);
            // Rotates left until the smallest vertex is first, which gives one canonical form for
            // each direction.
            while (y[0] != minNo)
            {
                var tmpFirstNo = y[0];
                System.Array.Copy(y, 1, y, 0, y.Length - 1);
                y[y.Length - 1] = tmpFirstNo;
            }

            return y;
        }

        bool IsCycle(int[] x)
        {
            var result = true;

            foreach (var item in items)
            {
                if (IsEqualItem(item, x))
                {
                    result = false;
                    break;
                }
            }

            return result;
        }

        int GetMinNo(int[] x)
        {
            var min = x[0];

            foreach (var item in x)
                if (item < min) min = item;

            return min;
        }

        bool IsVisited(int val, int[] array)
        {
            var result = false;

            foreach (var item in array)
            {
                if (item != val) continue;

                result = true;
                break;
            }

            return result;
        }
    }
}
