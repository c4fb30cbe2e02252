/*
 * Replaces a value with a fixed Destination when it matches a configured list, reporting whether
 * it did so; Source, Formatter and IncludeNull define the match.
 */
using System;
using System.Collections.Generic;

namespace MelsaLor.Logic.ReportDesigner.SpecialValueModifier
{
    public class ValueModifier<T>
    {
        private List<T> _source;
        private T _destination;
        private bool _includeNull;
        private Func<T, T> _formatter;
        
        public List<T> Source
        {
            get { return _source; }
            set { _source = value; }
        }

        public T Destination
        {
            get { return _destination; }
            set { _destination = value; }
        }

        public bool IncludeNull
        {
            get { return _includeNull; }
            set { _includeNull = value; }
        }

        public Func<T, T> Formatter
        {
            get { return _formatter; }
            set { _formatter = value; }
        }

        public ValueModifier()
        {
            Source = new List<T>();
            // Defaults to identity, so matching compares raw inputs against Source.
            Formatter = f => f;
        }

        public bool Modify(T input, out T output)
        {
            // Source is searched for the formatted input using List.Contains equality; a null
            // input matches only when IncludeNull is set. Example: Source ["-"] with Destination
            // "" turns "-" into "" and returns true, while "x" stays "x" and returns false.
            if (Source.Contains(Formatter(input)) || (input == null && IncludeNull))
            {
                output = Destination;
                return true;
            }
            output = input;
            return false;
        }
    }
}
