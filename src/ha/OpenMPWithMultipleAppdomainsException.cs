using System;
using System.Runtime.Serialization;

namespace ha
{
    /// <summary>
    /// Used to indicate that OpenMP was used with more than one AppDomain
    /// </summary>
    [Serializable]
    internal class OpenMPWithMultipleAppdomainsException : System.Exception
    {
        /// <summary>
        /// This is the essential constructor to deserialize an exception object 
        /// </summary>
        /// <param name="info">This contains the serialized object data about the exception being thrown.</param>
        /// <param name="context">This contains the contextual information about the source or destination.</param>
        protected OpenMPWithMultipleAppdomainsException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Constructs a new OpenMPWithMultipleAppdomainsException object
        /// </summary>
        /// <returns>Nothing</returns>
        public OpenMPWithMultipleAppdomainsException(): base()
        {
        }
    }
}
