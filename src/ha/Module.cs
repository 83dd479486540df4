using System;
using System.Runtime.Serialization;

namespace ha
{
    /// <summary>
    /// Used to indicate all error exceptions from this module
    /// </summary>
    [Serializable]
    internal class Exception : System.Exception
    {
        /// <summary>
        /// Used to deserialize the exception.
        /// </summary>
        /// <param name="info">Serialization info object</param>
        /// <param name="context">The StreamingContext object from the caller</param>
        protected Exception(SerializationInfo info, StreamingContext context) : base(info, context) { }
        /// <summary>
        /// This is the essential constructor to indicate caught, reraised
        /// exceptions from a managed assembly.
        /// </summary>
        /// <param name="msg">Informational message relating to the exception thrown</param>
        /// <param name="innerException">The inner exception</param>
        /// <returns>Nothing</returns>
        public Exception(string msg, System.Exception innerException) : base(msg, innerException) { }
        /// <summary>
        /// Constructs a new BackusDsp Exception object with the parameters noted
        /// </summary>
        /// <param name="msg">The informational output message from the exception</param>
        /// <returns>Nothing</returns>
        public Exception(string msg) : base(msg) { }
    }

    /// <summary>
    /// Indicates an error occurred during the Lookup or Initialization of a module
    /// </summary>
    [Serializable]
    internal class ModuleLoadException : System.Exception
    {
        /// <summary>
        /// The message used when a nested exception occurs after the primary
        /// exception that caused the module to fail to load
        /// </summary>
        public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";
        /// <summary>
        /// Used to deserialize the exception.
        /// </summary>
        /// <param name="info">Serialization info object</param>
        /// <param name="context">The StreamingContext object from the caller</param>
        /// <returns>Nothing</returns>
        protected ModuleLoadException(SerializationInfo info, StreamingContext context) : base(info, context) { }
        /// <summary>
        /// Can be used to construct a new ModuleLoadException as an inner exception
        /// </summary>
        /// <param name="msg">A message to accompany the inner exception</param>
        /// <param name="innerException">The exception thrown from the caller</param>
        /// <returns>Nothing</returns>
        public ModuleLoadException(string msg, System.Exception innerException) : base(msg, innerException) { }
        /// <summary>
        /// Can be used mostly by internal code, directly by the module, to indicate initialization or lookup failure
        /// </summary>
        /// <param name="msg">A message to accompany the exception</param>
        /// <returns>Nothing</returns>
        public ModuleLoadException(string msg) : base(msg) { }
    }
    /// <summary>
    /// Indicates an error occurred during the Lookup or Initialization of a module
    /// and a Handler of a lower type has forced the exception so that the real error
    /// can reach the user, which is almost always what is wanted.
    /// </summary>
    [Serializable]
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";
        private System.Exception nestedException;
        /// <summary>
        /// Used to deserialize the exception.
        /// </summary>
        /// <param name="info">Serialization info object</param>
        /// <param name="context">The StreamingContext object from the caller</param>
        /// <returns>Nothing</returns>
        protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context) : base(info, context) 
        {
            // The nested exception is read back under the same key that GetObjectData writes, so
            // the two names must match.
            NestedException = (System.Exception)(info.GetValue("NestedException", typeof(System.Exception)));
        }

        /// <summary>
        /// Constructs a new ModuleLoadExceptionHandlerException object
        /// </summary>
        public ModuleLoadExceptionHandlerException(string msg, System.Exception primaryExcep, System.Exception nestedExcep)
            : base(msg, primaryExcep)
        {
            NestedException = nestedExcep;
        }
        /// <summary>
        /// The nested exception that stops the original exception from being directly sent
        /// to the client.  Called NestedException here, because Microsoft has a different
        /// definition of the meaning of a 'nested exception'
        /// </summary>
        public System.Exception NestedException
        {
            get
            {
                return nestedException;
            }
            set
            {
                nestedException = value;
            }
        }

        /// <summary>
        /// Formats the exception type and message, followed by the primary (inner)
        /// exception and the nested exception.
        /// </summary>
        /// <returns>A string that contains the type and message of this exception, the primary exception and the nested exception</returns>
        public override string ToString()
        {
            string pInnerVal, pNestedVal;
            if(InnerException != null)
                pInnerVal = InnerException.ToString();
            else
                pInnerVal = string.Empty;
            if (NestedException != null)
                pNestedVal = NestedException.ToString();
            else
                pNestedVal = string.Empty;
            // Each part falls back to an empty string, so a missing primary or nested exception
            // still produces the full layout with empty sections.
            return string.Format(formatString, this.GetType(), Message ?? string.Empty, pInnerVal ?? string.Empty, pNestedVal ?? string.Empty);
        }
        /// <summary>
        /// This override is used during serialization to recreate an exception that
        /// would generally occur only under a remote invocation call.
        /// </summary>
        /// <param name="info">A SerializationInfo object that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The StreamingContext object that contains contextual information about the source or destination.</param>
        /// <returns>Returns nothing</returns>
        [System.Security.SecurityCritical]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // Stored under its own key after the base data, so the deserializing constructor can
            // restore the nested exception.
            info.AddValue("NestedException", NestedException, typeof(System.Exception));
        }

    }
}
