using System;
using System.Runtime.InteropServices;

namespace Agilent.SA.BackusDsp
{
    /// <summary>
    /// The unmanaged state of a resampler, which DspResampleState points to.
    /// </summary>
    internal struct NativeResampleState
    {
    }

    public unsafe partial class DspResampleState : IDisposable
    {
        // this stores the element type of the state
        internal Type ElementType;
        // this is a pointer to the internal structure for this object
        internal NativeResampleState* NativeState;

        /// <summary>
        /// Frees the native state both when disposing and when the finalizer calls with false.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            this.FreeNativeState();
        }

        /// <summary>
        /// Frees the native state of an instance that was dropped without Dispose.
        /// </summary>
        ~DspResampleState()
        {
            Dispose(false);
        }

        /// <summary>
        /// Frees the native state, if any, and sets the pointer back to null, so a second call
        /// does nothing.
        /// </summary>
        private void FreeNativeState()
        {
            if (this.NativeState == null)
                return;
            NativeMemory.Free(this.NativeState);
            this.NativeState = null;
        }

        /// <summary>
        /// Implement IDisposable
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

    }
}
