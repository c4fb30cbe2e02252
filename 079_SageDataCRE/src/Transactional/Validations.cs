/*
 * Guard methods that throw when a connection, cursor or index is in the wrong state and return
 * quietly otherwise. The class has only static methods and a private constructor, so it is never
 * instantiated.
 */
using System;


namespace Sage.Data.CRE.Transactional
{
    internal sealed class Validations
    {
        private Validations() { }
        /// <summary>
        /// Only Closed passes. Open throws InvalidOperationException, and any other value throws
        /// ArgumentException.
        /// </summary>
        public static void ClosedConnectState(ConnectState state)
        {
            if (state == ConnectState.Open)
            {
                throw new System.InvalidOperationException("Operation is not valid when connection state is open.");
            }
            else if (state != ConnectState.Closed)
            {
                throw new System.ArgumentException("ConnectState is not valid.", "state");
            }
        }
        /// <summary>
        /// Only Open passes. Closed throws InvalidOperationException, and any other value throws
        /// ArgumentException.
        /// </summary>
        public static void OpenConnectState(ConnectState state)
        {
            if (state == ConnectState.Closed)
            {
                throw new System.InvalidOperationException("Operation is not valid when connection state is closed.");
            }
            else if (state != ConnectState.Open)
            {
                throw new System.ArgumentException("ConnectState is not valid.", "state");
            }
        }
        /// <summary>
        /// Closed and Broken each throw InvalidOperationException with their own message. Any other
        /// value except Open throws ArgumentException.
        /// </summary>
        public static void OpenCursorState(CursorState state)
        {
            if (state == CursorState.Closed)
            {
                throw new System.InvalidOperationException("Operation is not valid when cursor state is closed.");
            }
            else if (state == CursorState.Broken)
            {
                throw new System.InvalidOperationException("Operation is not valid when cursor state is broken.");
            }
            else if (state != CursorState.Open)
            {
                throw new System.ArgumentException("CursorState is not valid.", "state");
            }
        }
        /// <summary>
        /// Only -1, the NoKey index, throws. Every other number passes, including other negative
        /// ones.
        /// </summary>
        public static void NoKeyNotAllowed(int indexNum)
        {
            if (-1 == indexNum)
            {
                throw new System.InvalidOperationException("Operation is not valid with NoKey index.");
            }
        }

    }
}
