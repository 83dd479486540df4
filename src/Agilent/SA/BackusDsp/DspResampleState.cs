using System;
using System.Runtime.InteropServices;

namespace Agilent.SA.BackusDsp
{
    public unsafe partial class DspResampleState : IDisposable
    {
        // this stores the element type of the state
        internal Type ElementType;
        // this is a pointer to the internal structure for this object
        internal NativeResampleState* NativeState;

        /// <summary>
        /// Native state is freed only when disposing is true; a finalizer call with false frees
        /// nothing here.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
                this.FreeNativeState();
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
