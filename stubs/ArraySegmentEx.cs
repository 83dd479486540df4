// Stand-in for the outside memory-manager library, which cannot be had here: only the members
// that the library's files use.
namespace Agilent.Common.MemoryManager
{
    /// <summary>
    /// A window of Length elements of an array, starting at the element InnerLowerBound.
    /// </summary>
    public class ArraySegmentEx<T>
    {
        // the whole array the window lies in
        private T[] array;

        public ArraySegmentEx(T[] array, int offset, int count)
        {
            this.array = array;
            this.InnerLowerBound = offset;
            this.Length = count;
        }

        /// <summary>
        /// The number of elements in the window.
        /// </summary>
        public int Length { get; private set; }

        /// <summary>
        /// The index in the array of the window's first element.
        /// </summary>
        public int InnerLowerBound { get; private set; }

        /// <summary>
        /// Returns the whole array, not just the window.
        /// </summary>
        public T[] InnerArray()
        {
            return this.array;
        }
    }
}
