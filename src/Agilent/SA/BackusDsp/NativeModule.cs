using System;

namespace Agilent.SA.BackusDsp
{
    /// <summary>
    /// The module-wide part of the library: its set-up, the acceleration settings, the clearing
    /// of every registered DspVector and the version.
    /// </summary>
    internal static class NativeModule
    {
        // the acceleration settings kept for the module
        internal static int ThreadBlockTime;
        internal static int MaximumThreads;

        /// <summary>
        /// Called on the first registration of a vector: the module's buffers are released when
        /// the AppDomain unloads or the process exits.
        /// </summary>
        internal static void InterfaceForUnmanagedDotNet_Init()
        {
            EventHandlerStack.Instance.PushHandler(delegate { DspVector.ClearAllBuffers(); });
        }

        /// <summary>
        /// Keeps the block time and returns 0, or returns -1 for a negative time.
        /// </summary>
        internal static int SetAccelerateThreadBlockTime(int value)
        {
            if (value < 0)
                return -1;
            ThreadBlockTime = value;
            return 0;
        }

        /// <summary>
        /// Keeps the thread count and returns 0, or returns -1 for fewer than one thread.
        /// </summary>
        internal static int SetAccelerateMaximumThreads(int value)
        {
            if (value < 1)
                return -1;
            MaximumThreads = value;
            return 0;
        }

        internal static void ClearAccelerateBuffers()
        {
            // The module keeps no acceleration buffers of its own.
        }

        /// <summary>
        /// Empties every registered vector as DspVector.Clear does; freed slots are skipped.
        /// </summary>
        internal static void ClearBuffers()
        {
            for (int index = 1; index <= DspVector.instanceCount; ++index)
            {
                DspVector dspVector = DspVector.GetInstance(index);
                if (dspVector != null)
                    dspVector.Clear();
            }
        }

        /// <summary>
        /// The major part of the version that the build file sets on the assembly.
        /// </summary>
        internal static int GetVersion()
        {
            return typeof(NativeModule).Assembly.GetName().Version.Major;
        }
    }
}
