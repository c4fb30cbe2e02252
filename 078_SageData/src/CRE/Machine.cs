/*
 * Runs a pattern's state chain against a null-terminated byte string as a set of parallel threads,
 * each resting on one state. For every character, each live thread hands it to its current state,
 * which may end that thread or spawn new ones through TerminateThread and AddThread. Those changes
 * are queued and applied only after all threads have seen the character. After the last character
 * the text matches if any remaining thread rests on an acceptable state, and the machine then
 * resets itself so the same instance can match again.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace Sage.Data.CRE
{
    internal class Machine
    {
        protected ArrayList _currentThreads;

        protected ArrayList _newThreads;

        protected ArrayList _terminatedThreads;

        protected GenericState _startState;

        public Machine()
        {
            _currentThreads = new ArrayList();
            _newThreads = new ArrayList();
            _terminatedThreads = new ArrayList();
        }

        public void Reset()
        {
            // The lists must be emptied before SetInitialState adds the single fresh start thread,
            // or threads from the previous match would survive into the next one.
            _currentThreads.Clear();
            _newThreads.Clear();
            _terminatedThreads.Clear();
            SetInitialState(_startState);
            // The states form a linear chain, so walking NextState from the start resets every
            // state, including the per-thread bookkeeping that some of them keep.
            GenericState genericState = _startState;
            if (genericState != null)
            {
                do
                {
                    genericState.Reset();
                    genericState = genericState.NextState();
                }
                while (genericState != null);
            }
        }

        public void SetInitialState(GenericState initialState)
        {
            _startState = initialState;
            MachineThread machineThread = new MachineThread();
            machineThread.SetNextState(initialState);
            _currentThreads.Add(machineThread);
        }

        public GenericState StartState()
        {
            return _startState;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Match(sbyte* test)
        {
            uint index = 0u;
            while (true) {
                sbyte* end = test;
                while (*end != 0) {
                    end++;
                }

                // The length is found by scanning to the terminating zero. An empty string skips
                // the loop, so the result depends only on the start state: true for the pattern
                // "%" and false for "a".
                int length = (int)(end - test);
                if (index >= (uint)length) {
                    break;
                }

                // Threads are only read here, while removals and additions go to separate lists,
                // so indexes into the current list stay valid while states call back into the
                // machine.
                int threadIndex = 0;
                if (0 < _currentThreads.Count) {
                    do {
                        var machineThread = (MachineThread)_currentThreads[threadIndex];
                        if (machineThread != null) {
                            if (!machineThread.IsDone()) {
                                machineThread.CurrentState().MatchChar(test[index], machineThread);
                            }
                            else if (machineThread.IsDone()) {
                                _terminatedThreads.Add(machineThread);
                            }
                        }

                        threadIndex++;
                    } while (threadIndex < _currentThreads.Count);
                }

                int terminatedIndex = 0;
                if (0 < _terminatedThreads.Count) {
                    do {
                        // MachineThread does not override Equals, so Remove takes out the very
                        // thread object that was queued.
                        _currentThreads.Remove(_terminatedThreads[terminatedIndex]);
                        terminatedIndex++;
                    } while (terminatedIndex < _terminatedThreads.Count);
                }

                int newIndex = 0;
                if (0 < _newThreads.Count) {
                    do {
                        _currentThreads.Add(_newThreads[newIndex]);
                        newIndex++;
                    } while (newIndex < _newThreads.Count);
                }

                _newThreads.Clear();
                _terminatedThreads.Clear();
                index += 1u;
            }

            // Acceptance is checked only on the remaining threads and only through their current
            // state; a thread that finished the chain keeps the last state as current, so it still
            // counts.
            bool accepted = false;
            int acceptIndex = 0;
            if (0 < _currentThreads.Count) {
                do {
                    if (((MachineThread)_currentThreads[acceptIndex]).CurrentState().IsAcceptable()) {
                        accepted = true;
                        break;
                    }

                    acceptIndex++;
                } while (acceptIndex < _currentThreads.Count);
            }

            // Resetting here restores the single start thread and the state flags, so callers need
            // no separate reset between matches.
            Reset();
            return accepted;
        }

        public void TerminateThread(MachineThread thread)
        {
            _terminatedThreads.Add(thread);
        }

        public void AddThread(MachineThread thread)
        {
            _newThreads.Add(thread);
        }

    }
}
