/*
 * Tracks a list of string tokens for each row index, marking cells, rowspans and colspans, and
 * maps an index in that list to a numeric position. CreateRowState or AddRowState seeds a row, and
 * UpdateRowState overwrites single entries with rowspan or colspan tokens. GetPosition then walks
 * the stored tokens to add up the position. A row needs state before GetPosition is called with a
 * nonzero position, or the lookup throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Exporting
{
    public class PositionManager
    {
        private readonly char _rowspanType = 'r';
        private readonly char _colspanType = 'c';
        private readonly char _cellType = 'a';

        /// <summary>
        /// Each token is a type character ('a' cell, 'r' rowspan, 'c' colspan) followed by a
        /// number.
        /// </summary>
        private readonly Dictionary<int, List<string>> _rowStates = new Dictionary<int, List<string>>();
        private readonly Dictionary<int, string> _beginValueChars = new Dictionary<int, string>();

        public PositionManager()
        {
        }

        /// <summary>
        /// Sums an increment for each odd-indexed token before position, chosen by the token's type
        /// and whether the prior token contains 'c'. For tokens a0, a0, a0 and position 3, i=1 adds
        /// 3, giving 4.
        /// </summary>
        public int GetPosition(int rowIndex, int position)
        {
            var result = 1;
            if(position == 0)
            {
                return result;
            }

            var states = _rowStates[rowIndex];
            var previousColChar = states.First();
            for (var i = 1; i < position; i += 2)   // step 2 through the odd-number-indexed entries
            {
                var item = states[i];

                var itemChar = item.First();

                if(itemChar == _rowspanType)
                {
                    result += previousColChar.Contains(_colspanType) ? 3 : 1;
                    previousColChar = item;
                }
                else if(itemChar == _cellType)
                {
                    result += previousColChar.Contains(_colspanType) ? 5 : 3;
                    previousColChar = item;
                }
                else if(itemChar == _colspanType)
                {
                    // A colspan on the final step adds 4; on earlier steps it adds 2 after an
                    // identical colspan token and 1 otherwise.
                    result += i != position - 1 ? (previousColChar.Contains(_colspanType) && previousColChar == item ? 2 : 1) : 4;
                    previousColChar = item;
                }
            }
            return result;
        }

        public void CreateRowState(int key, int layoutSize)
        {
            var rowState = GetRowStateValues(key, layoutSize);
            AddRowState(key, rowState);
        }

        public void AddRowState(int key, List<string> value)
        {
            if(_rowStates.ContainsKey(key))
            {
                _rowStates[key] = value;
                return;
            }
            
            _rowStates.Add(key, value);
        }

        public void UpdateRowState(int key, int cellPosition, bool isRowSpan, int actualPosition)
        {
            var values = GetRowState(key);
            // Indexes past the list end are ignored, and so is any index on a row with no state.
            if(values.Count <= cellPosition)
            {
                return;
            }

            values[cellPosition] = $"{(isRowSpan ? $"{_rowspanType}" : $"{_colspanType}")}{actualPosition}";
        }

        public List<string> GetRowState(int key)
        {
            if(!_rowStates.ContainsKey(key))
            {
                return new List<string>();
            }
            return _rowStates[key];
        }

        /// <summary>
        /// Adds one cell token per two layout units, rounding up: key 2 with size 5 gives three a2
        /// entries.
        /// </summary>
        private List<string> GetRowStateValues(int i, int j)
        {
            var result = new List<string>();
            for (int k = 0; k < j; k += 2)
            {
                result.Add($"{_cellType}{i}");
            }
            return result;
        }
    }
}
