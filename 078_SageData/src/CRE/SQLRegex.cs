using System.Runtime.InteropServices;

namespace Sage.Data.CRE
{
    /// <summary>
    /// Matches text against a SQL LIKE-style pattern.
    /// <para>All of the methods in this class may throw Exceptions. However the details of these possible exceptions are not fully documented.</para>
    /// </summary>
    public class SQLRegex
    {
        /// <summary>
        /// Initializes a new instance of SQLRegex with supplied pattern.
        /// </summary>
        /// <param name="pattern">Pattern to search for, can use special symbols.</param>
        public unsafe SQLRegex(sbyte* pattern)
        {
            _simplePattern = false;
            MachineBuilder machineBuilder = new MachineBuilder();
            Machine machine;
            machine = machineBuilder.CreateMachine(pattern);
            _machine = machine;
            _simplePattern = DetermineSimplePattern();
        }

        /// <summary>
        /// Check if specified text matches the pattern.
        /// </summary>
        /// <param name="text">text to search in.</param>
        /// <returns>True if the text matches the pattern, false otherwise.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Match(sbyte* text)
        {
            if (_machine == null)
                return false;
            return _machine.Match(text);
        }

        /// <summary>
        /// Checks if the pattern that was specified for this class is not using any special characters.
        /// If this returns true, you can do straight string search, without using Regex at all.
        /// </summary>
        /// <returns>True if pattern can be simplified and Regex search for it doesn't make sense.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool SimplePattern()
        {
            return _simplePattern;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool DetermineSimplePattern()
        {
            // Simple means the pattern is a wildcard, literal characters, then a wildcard, e.g.
            // "%abc%", so a plain substring search can be used.
            GenericState genericState;
            bool result = _machine.StartState().GetType() == typeof(ManyAnyState);
            genericState = _machine.StartState();
            genericState = genericState.NextState();
            if (genericState != null)
            {
                do
                {
                    if (genericState.GetType() != typeof(CharState) && genericState.NextState() != null)
                    {
                        result = false;
                        break;
                    }
                    if (genericState.NextState() == null)
                        result = !(genericState.GetType() != typeof(ManyAnyState)) && result;
                    genericState = genericState.NextState();
                }
                while (genericState != null);
            }
            return result;
        }

        private Machine _machine;
        private bool _simplePattern;
    }
}
