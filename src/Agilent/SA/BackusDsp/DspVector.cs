using System;
using System.Collections;
using System.Runtime.InteropServices;
using Agilent.Common.MemoryManager;

namespace Agilent.SA.BackusDsp
{
    public partial class DspVector : IDisposable
    {
        // this is the memory for the object
        // it may be null
        internal Array Buffer;

        // this stores the type, used only if Buffer is null
        internal Type ElementType;
        // this is true if the vector contains complex pairs (I and Q)
        internal bool ComplexMode;
        // index to the first element in this vector
        internal int OffsetIndex;
        // this is the number of elements in the vector
        // the space can be shrunk when SetData is called, as it allocates
        // space for just the points specified
        internal int Length;
        // this is the number of valid points in the vector
        // it may be less than the space reserved in the vector
        internal int StoredPoints;
        // the delta between points, used for frequency and time values
        internal double Spacing;
        internal int Revision;
        // the float array segment referenced by this vector, if any
        internal ArraySegmentEx<float> FloatSegment;
        // the double array segment referenced by this vector, if any
        internal ArraySegmentEx<double> DoubleSegment;
        // this is a pointer to the internal structure for this object
        internal unsafe void* NativeHandle;
        // the 1-based slot of this vector in the registered instances, 0 when not registered
        internal int InstanceIndex;

        // this keeps the registered instances of the object
        // these functions are required when multiple instances of managed
        // code modules share the same unmanaged code
        private static ArrayList instances = new ArrayList();
        private static object instanceLock = new object();
        // the number of slots in the registered instances, for NativeModule.ClearBuffers
        internal static int instanceCount = 0;

        /// <summary>
        /// Returns a 1-based slot number for the vector, reusing the first null slot before growing
        /// the list, so indices stay small and a freed slot is handed out again.
        /// </summary>
        private static int RegisterInstance(DspVector dspVector)
        {
            // The list itself is the lock, not instanceLock, so every method here must lock the
            // same object to stay consistent with each other.
            lock (instances)
            {
                // The native interface is initialised only when the list is empty, which happens
                // just for the first registration, because unregistering nulls a slot and never
                // removes it.
                if (instances.Count == 0)
                    NativeModule.InterfaceForUnmanagedDotNet_Init();
                // The loop runs from 1 to Count so that index is already the 1-based slot number
                // returned; for example, if slot 2 of 3 is null, the vector goes to list position
                // 1 and 2 is returned.
                for (int index = 1; index <= instances.Count; ++index)
                {
                    if (instances[index - 1] == null)
                    {
                        instances[index - 1] = dspVector;
                        return index;
                    }
                }
                // With no free slot, the vector is appended and its index equals the new Count, so
                // the first vector ever registered gets 1.
                instances.Add(dspVector);
                instanceCount = instances.Count;
                return instances.Count;
            }
        }

        /// <summary>
        /// Slots are nulled rather than removed so that indices handed out to other vectors keep
        /// pointing at the same entry.
        /// </summary>
        private static void UnregisterInstance(int index)
        {
            lock (instances)
            {
                // An index of 0, a negative index or one past the end is ignored silently, so
                // unregistering twice or with a stale index is harmless.
                if (index < 1 || index > instances.Count)
                    return;
                instances[index - 1] = null;
            }
        }

        /// <summary>
        /// Returns null for any index outside 1..Count as well as for a freed slot, so callers must
        /// check for null.
        /// </summary>
        internal static DspVector GetInstance(int index)
        {
            lock (instances)
            {
                if (index >= 1 && index <= instances.Count)
                    return instances[index - 1] as DspVector;
                return null;
            }
        }

        private void ClearState()
        {
        }

        /// <summary>
        /// Covers the whole array starting at 0; points is the element count halved for complex
        /// data, and it is 0 when the array is null.
        /// </summary>
        private void InitializeData([MarshalAs(UnmanagedType.U1)] bool initial, Array array, [MarshalAs(UnmanagedType.U1)] bool isComplex, double delta)
        {
            int num1 = 0;
            if (array != null)
                num1 = array.Length;
            int num2 = 0;
            // Example: 10 elements with isComplex set gives 5 complex points, and 11 elements
            // gives 5 as well, because integer division drops the odd element.
            if (array != null)
                num2 = num1 / (!isComplex ? 1 : 2);
            this.InitializeData(initial, array, 0, num1, isComplex, num2, delta);
        }

        /// <summary>
        /// The point count comes from count, not from the array length, so a segment inside a
        /// larger array yields only its own points.
        /// </summary>
        private void InitializeData([MarshalAs(UnmanagedType.U1)] bool initial, Array array, int offset, int count, [MarshalAs(UnmanagedType.U1)] bool isComplex, double delta)
        {
            int num = 0;
            if (array != null)
                num = count / (!isComplex ? 1 : 2);
            this.InitializeData(initial, array, offset, count, isComplex, num, delta);
        }

        /// <summary>
        /// The caller supplies the point count here, so it is passed on without being checked
        /// against the array length.
        /// </summary>
        private void InitializeData([MarshalAs(UnmanagedType.U1)] bool initial, Array array, [MarshalAs(UnmanagedType.U1)] bool isComplex, int points, double delta)
        {
            int num = 0;
            if (array != null)
                num = array.Length;
            this.InitializeData(initial, array, 0, num, isComplex, points, delta);
        }

        /// <summary>
        /// Every constructor, SetData overload and Clear end here. The array is referenced, not
        /// copied, and count is the number of elements from offset.
        /// </summary>
        private void InitializeData([MarshalAs(UnmanagedType.U1)] bool initial, Array array, int offset, int count, [MarshalAs(UnmanagedType.U1)] bool isComplex, int points, double delta)
        {
            // Only the constructors register the vector; a new vector starts as double, so that it
            // can allocate through Count before it is given any data.
            if (initial)
            {
                this.ElementType = typeof(double);
                this.InstanceIndex = RegisterInstance(this);
            }
            // Without an array the vector keeps the element type it had.
            if (array != null)
                this.ElementType = array.GetType().GetElementType();
            this.Buffer = array;
            this.OffsetIndex = offset;
            this.Length = count;
            this.ComplexMode = isComplex;
            this.StoredPoints = points;
            this.Spacing = delta;
            // The segment overloads store their segment after this call.
            this.FloatSegment = null;
            this.DoubleSegment = null;
        }

        /// <summary>
        /// Converts the elements into a new array of the given element type, keeping points,
        /// complex mode and Delta; an empty vector only takes the new type.
        /// </summary>
        private void ConvertTo(Type type)
        {
            if (this.ElementType == type)
                return;
            this.ElementType = type;
            if (this.Buffer == null)
                return;
            Array array = Array.CreateInstance(type, this.Length);
            for (int index = 0; index < this.Length; ++index)
                array.SetValue(Convert.ChangeType(this.Buffer.GetValue(this.OffsetIndex + index), type), index);
            // The new array starts at 0 and drops the caller's array or segment.
            this.InitializeData(false, array, 0, this.Length, this.ComplexMode, this.StoredPoints, this.Spacing);
        }

        /// <summary>
        /// If any of the five vectors differs in element type, every vector that is not double is
        /// converted to double, so mixed float and double inputs meet at double precision.
        /// </summary>
        private void MatchTypes(DspVector dspVector1, DspVector dspVector2, DspVector dspVector3, DspVector dspVector4)
        {
            // Any null argument throws, even when the remaining vectors already share one type.
            if (dspVector1 != null && dspVector2 != null && dspVector3 != null && dspVector4 != null)
            {
                // If all five types already match, nothing is converted, so a set of all-float
                // vectors stays float.
                if (this.ElementType != dspVector1.ElementType || this.ElementType != dspVector2.ElementType || this.ElementType != dspVector3.ElementType || this.ElementType != dspVector4.ElementType)
                {
                    if (this.ElementType != typeof(double))
                        this.ConvertTo(typeof(double));
                    if (dspVector1.ElementType != typeof(double))
                        dspVector1.ConvertTo(typeof(double));
                    if (dspVector2.ElementType != typeof(double))
                        dspVector2.ConvertTo(typeof(double));
                    if (dspVector3.ElementType != typeof(double))
                        dspVector3.ConvertTo(typeof(double));
                    if (dspVector4.ElementType != typeof(double))
                        dspVector4.ConvertTo(typeof(double));
                }
            }
            else
                throw new ArgumentException("argument is null");
        }

        /// <summary>
        /// Same rule as the five-vector overload, applied to four vectors: a mismatch promotes all
        /// of them to double.
        /// </summary>
        private void MatchTypes(DspVector dspVector1, DspVector dspVector2, DspVector dspVector3)
        {
            if (dspVector1 != null && dspVector2 != null && dspVector3 != null)
            {
                if (this.ElementType != dspVector1.ElementType || this.ElementType != dspVector2.ElementType || this.ElementType != dspVector3.ElementType)
                {
                    if (this.ElementType != typeof(double))
                        this.ConvertTo(typeof(double));
                    if (dspVector1.ElementType != typeof(double))
                        dspVector1.ConvertTo(typeof(double));
                    if (dspVector2.ElementType != typeof(double))
                        dspVector2.ConvertTo(typeof(double));
                    if (dspVector3.ElementType != typeof(double))
                        dspVector3.ConvertTo(typeof(double));
                }
            }
            else
                throw new ArgumentException("argument is null");
        }

        /// <summary>
        /// Same rule applied to three vectors.
        /// </summary>
        private void MatchTypes(DspVector dspVector1, DspVector dspVector2)
        {
            if (dspVector1 != null && dspVector2 != null)
            {
                if (this.ElementType != dspVector1.ElementType || this.ElementType != dspVector2.ElementType)
                {
                    if (this.ElementType != typeof(double))
                        this.ConvertTo(typeof(double));
                    if (dspVector1.ElementType != typeof(double))
                        dspVector1.ConvertTo(typeof(double));
                    if (dspVector2.ElementType != typeof(double))
                        dspVector2.ConvertTo(typeof(double));
                }
            }
            else
                throw new ArgumentException("argument is null");
        }

        /// <summary>
        /// Same rule for two vectors: equal types are left alone, otherwise both end up double.
        /// </summary>
        private void MatchTypes(DspVector dspVector)
        {
            if (dspVector == null)
                throw new ArgumentException("argument is null");
            if (this.ElementType == dspVector.ElementType)
                return;
            if (this.ElementType != typeof(double))
                this.ConvertTo(typeof(double));
            if (dspVector.ElementType != typeof(double))
                dspVector.ConvertTo(typeof(double));
        }

        /// <summary>
        /// The whole segment is treated as real data, so every element is one point; the segment is
        /// kept so ArraySegmentDouble can return it.
        /// </summary>
        public DspVector(ArraySegmentEx<double> data)
        {
            int num1 = data.Length;
            int innerLowerBound = data.InnerLowerBound;
            Array array = data.InnerArray();
            // A segment with no inner array gives 0 points, even when its Length is not zero.
            int num4 = array != null ? num1 : 0;
            this.InitializeData(true, array, innerLowerBound, num1, false, num4, 1.0);
            // The segment is stored after InitializeData, so it is not overwritten by whatever
            // InitializeData sets.
            this.DoubleSegment = data;
        }

        /// <summary>
        /// Points are the segment length divided by 2 for complex data; for example, a 9-element
        /// complex segment holds 4 points and the last element is not used.
        /// </summary>
        public DspVector(ArraySegmentEx<double> data, [MarshalAs(UnmanagedType.U1)] bool isComplex)
        {
            int num1 = 0;
            int num4 = data.Length;
            int num2 = data.InnerLowerBound;
            Array array = data.InnerArray();
            if (array != null)
                num1 = num4 / (!isComplex ? 1 : 2);
            this.InitializeData(true, array, num2, num4, isComplex, num1, 1.0);
            this.DoubleSegment = data;
        }

        /// <summary>
        /// The caller's point count is taken as given and is not checked against the segment
        /// length.
        /// </summary>
        public DspVector(ArraySegmentEx<double> data, [MarshalAs(UnmanagedType.U1)] bool isComplex, int points)
        {
            this.InitializeData(true, data.InnerArray(), data.InnerLowerBound, data.Length, isComplex, points, 1.0);
            this.DoubleSegment = data;
        }

        public DspVector(ArraySegmentEx<double> data, [MarshalAs(UnmanagedType.U1)] bool isComplex, int points, double delta)
        {
            this.InitializeData(true, data.InnerArray(), data.InnerLowerBound, data.Length, isComplex, points, delta);
            this.DoubleSegment = data;
        }

        /// <summary>
        /// Float counterpart of the real double segment constructor: one point per element, and 0
        /// points when there is no inner array.
        /// </summary>
        public DspVector(ArraySegmentEx<float> data)
        {
            int num1 = data.Length;
            int innerLowerBound = data.InnerLowerBound;
            Array array = data.InnerArray();
            int num4 = array != null ? num1 : 0;
            this.InitializeData(true, array, innerLowerBound, num1, false, num4, 1.0);
            this.FloatSegment = data;
        }

        /// <summary>
        /// Float counterpart of the complex double segment constructor: points are the length
        /// divided by 2 when isComplex is set.
        /// </summary>
        public DspVector(ArraySegmentEx<float> data, [MarshalAs(UnmanagedType.U1)] bool isComplex)
        {
            int num1 = 0;
            int num4 = data.Length;
            int num2 = data.InnerLowerBound;
            Array array = data.InnerArray();
            if (array != null)
                num1 = num4 / (!isComplex ? 1 : 2);
            this.InitializeData(true, array, num2, num4, isComplex, num1, 1.0);
            this.FloatSegment = data;
        }

        public DspVector(ArraySegmentEx<float> data, [MarshalAs(UnmanagedType.U1)] bool isComplex, int points)
        {
            this.InitializeData(true, data.InnerArray(), data.InnerLowerBound, data.Length, isComplex, points, 1.0);
            this.FloatSegment = data;
        }

        public DspVector(ArraySegmentEx<float> data, [MarshalAs(UnmanagedType.U1)] bool isComplex, int points, double delta)
        {
            this.InitializeData(true, data.InnerArray(), data.InnerLowerBound, data.Length, isComplex, points, delta);
            this.FloatSegment = data;
        }

        /// <summary>
        /// Allocates a zeroed array of the requested element type sized to hold all points; for
        /// example, 100 complex points need 200 elements.
        /// </summary>
        public DspVector(Type type, [MarshalAs(UnmanagedType.U1)] bool isComplex, int points, double delta)
        {
            int num = (!isComplex ? 1 : 2) * points;
            // Array.CreateInstance throws for a negative size, so a negative points value fails
            // here before any state is set.
            Array array = Array.CreateInstance(type, num);
            this.InitializeData(true, array, 0, array != null ? array.Length : 0, isComplex, points, delta);
        }

        public DspVector(Type type, [MarshalAs(UnmanagedType.U1)] bool isComplex, int points)
        {
            int num = (!isComplex ? 1 : 2) * points;
            Array array = Array.CreateInstance(type, num);
            this.InitializeData(true, array, 0, array != null ? array.Length : 0, isComplex, points, 1.0);
        }

        public DspVector(Array data, [MarshalAs(UnmanagedType.U1)] bool isComplex, int points, double delta)
        {
            this.InitializeData(true, data, 0, data != null ? data.Length : 0, isComplex, points, delta);
        }

        public DspVector(Array data, [MarshalAs(UnmanagedType.U1)] bool isComplex, int points)
        {
            this.InitializeData(true, data, 0, data != null ? data.Length : 0, isComplex, points, 1.0);
        }

        /// <summary>
        /// Points are the array length halved for complex data; a null array gives 0 points and 0
        /// elements.
        /// </summary>
        public DspVector(Array data, [MarshalAs(UnmanagedType.U1)] bool isComplex)
        {
            int num1 = data != null ? data.Length : 0;
            int num2 = 0;
            if (data != null)
                num2 = num1 / (!isComplex ? 1 : 2);
            this.InitializeData(true, data, 0, num1, isComplex, num2, 1.0);
        }

        /// <summary>
        /// Real data, so the point count equals the element count, and it is 0 for a null array.
        /// </summary>
        public DspVector(Array data)
        {
            int num1;
            if (data != null)
                num1 = data.Length;
            else
                num1 = 0;
            this.InitializeData(true, data, 0, num1, false, num1, 1.0);
        }

        /// <summary>
        /// Makes an empty vector that still knows its element type, so Count and MaxPoints can
        /// later allocate a buffer of that type.
        /// </summary>
        public DspVector(Type type)
        {
            this.InitializeData(true, null, 0, 0, false, 0, 1.0);
            // Both the element type and its array type are accepted, so typeof(float) and
            // typeof(float[]) both give float; any other type throws after the empty state has
            // already been set.
            if (type != typeof(double[]) && type != typeof(float[]) && (type != typeof(double) && type != typeof(float)))
                throw new ArgumentException("type must be double or float");
            // Anything other than float or float[] that passed the check above is stored as
            // double.
            this.ElementType = type != typeof(float[]) && !(type == typeof(float)) ? typeof(double) : typeof(float);
        }

        public DspVector()
        {
            this.InitializeData(true, null, 0, 0, false, 0, 1.0);
        }
 
        /// <summary>
        /// Returns the data contained by this vector as type System.Array.
        /// It may be null
        /// </summary>
        public Array Data
        {
            get
            {
                return this.Buffer;
            }
        }

        /// <summary>
        /// returns the contained ArraySegment if this object references an ArraySegment,
        /// otherwise returns null
        /// </summary>
        public ArraySegmentEx<float> ArraySegmentFloat
        {
            get
            {
                return this.FloatSegment;
            }
        }

        /// <summary>
        /// returns the contained ArraySegment if this object references an ArraySegment,
        /// otherwise returns null
        /// </summary>
        public ArraySegmentEx<double> ArraySegmentDouble
        {
            get
            {
                return this.DoubleSegment;
            }
        }

        /// <summary>
        /// returns true if the object contains an ArraySegment of type float or double
        /// </summary>
        public bool IsArraySegment
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.FloatSegment != null || this.DoubleSegment != null;
            }
        }

        /// <summary>
        /// Returns whether the vector is real values (false) or complex pairs of reals and imaginaries (true).
        /// Setting it limits the number of valid points to the points the vector can hold
        /// </summary>
        public bool IsComplex
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.ComplexMode;
            }
            // Switching mode keeps the buffer and only clamps the stored points; for example, 10
            // elements with 8 stored points becomes 5 points when switched to complex.
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.ComplexMode = value;
                int num1 = !value ? 1 : 2;
                int num2 = this.Length;
                int num3 = num2 / num1;
                // The stored points are only ever reduced here, never raised; switching back to
                // real does not bring the old count back.
                if (this.StoredPoints <= num3)
                    return;
                this.StoredPoints = num3;
            }
        }
        /// <summary>
        /// the delta between points, used for frequency and time values
        /// </summary>
        public double Delta
        {
            get
            {
                return this.Spacing;
            }
            set
            {
                this.Spacing = value;
            }
        }
        /// <summary>
        /// Gets or Sets the index of the first valid element in this vector.  
        /// The default is 0
        /// </summary>
        public int Offset
        {
            get
            {
                return this.OffsetIndex;
            }
            set
            {
                this.OffsetIndex = value;
            }
        }
        /// <summary>
        /// Gets or Sets the valid length of this vector in array elements.  
        /// Use MaxPoints to get the length of the vector in points.
        /// Setting it allocates a new underlying array of the given size and
        /// copies as many of the valid points as fit into it. The offset is reset to 0
        /// </summary>
        public int Count
        {
            get
            {
                return this.Length;
            }
            // Negative values count as 0, and 0 drops the buffer to null instead of allocating an
            // empty array.
            set
            {
                int num2 = 0;
                if (value >= 0)
                    num2 = value;
                Array array1 = null;
                if (num2 > 0)
                    array1 = Array.CreateInstance(this.ElementType, num2);
                bool isComplex = this.ComplexMode;
                int num3 = !isComplex ? 1 : 2;
                // num4 is the point capacity of the new array, and num5 is the number of points
                // actually copied: the smaller of that capacity and the current valid points.
                int num4 = num2 / num3;
                int num5 = num4;
                if (num4 > this.Points)
                    num5 = this.Points;
                if (array1 != null)
                {
                    Array array2 = this.Buffer;
                    if (array2 != null && num5 > 0)
                    {
                        int count = num3 * num5;
                        // The copy starts at the old offset, which is why the offset is reset to 0
                        // afterwards; for example, 3 complex points at offset 4 copy elements 4..9
                        // into elements 0..5.
                        Array.Copy(array2, this.OffsetIndex, array1, 0, count);
                    }
                }
                this.Buffer = array1;
                this.OffsetIndex = 0;
                this.Length = array1 != null ? array1.Length : 0;
                // Valid points are clamped to the new capacity but never increased, so growing the
                // buffer does not make the new space count as valid.
                if (this.StoredPoints <= num4)
                    return;
                this.StoredPoints = num4;
            }
        }
        /// <summary>
        /// Gets and Sets the point capacity of the underlying array of this vector.
        /// In some cases, space may be allocated but point data may not be valid.
        /// In this case, MaxPoints > Points
        /// </summary>
        public int MaxPoints
        {
            get
            {
                // For complex data an odd element count rounds down; 7 elements hold 3 points.
                return this.Length / (!this.ComplexMode ? 1 : 2);
            }
            set
            {
                // Assigning MaxPoints goes through Count, so it reallocates the buffer, copies the
                // valid points and resets the offset to 0.
                this.Count = (!this.ComplexMode ? 1 : 2) * value;
            }
        }
        /// <summary>
        /// Gets or Sets the number valid points in the current vector.  
        /// </summary>
        public int Points
        {
            // Returns the stored points clamped to the capacity, since Length can drop below
            // StoredPoints when other code changes Length.
            get
            {
                bool isComplex = this.ComplexMode;
                int num1 = !isComplex ? 1 : 2;
                int num2 = this.Length;
                int num3 = this.StoredPoints;
                int num4;
                if (num3 > num2 / num1)
                    num4 = num2 / num1;
                else
                    num4 = num3;
                return num4;
            }
            set
            {
                // Negative values become 0 and values above capacity are clamped, so setting
                // Points never reallocates.
                int num1 = 0;
                if (value >= 0)
                    num1 = value;
                int points = num1;
                bool isComplex = this.ComplexMode;
                int num2 = !isComplex ? 1 : 2;
                int num3 = this.Length;
                int num4 = num3 / num2;
                if (points > num4)
                    points = num4;
                this.StoredPoints = points;
            }
        }
        /// <summary>
        /// Sets the acceleration thread block time.
        /// </summary>
        public static int AccelerateThreadBlockTime
        {
            set
            {
                // A negative native result is reported as an ArithmeticException with no message.
                if (NativeModule.SetAccelerateThreadBlockTime(value) < 0)
                    throw new ArithmeticException();
            }
        }
        /// <summary>
        /// Sets the acceleration maximum number of threads available/allowed.
        /// </summary>
        public static int AccelerateMaximumThreads
        {
            set
            {
                if (NativeModule.SetAccelerateMaximumThreads(value) < 0)
                    throw new ArithmeticException();
            }
        }
        /// <summary>
        /// This method has no effect
        /// </summary>
        public void ClearBuffers()
        {
        }
        /// <summary>
        /// Clears the buffers so GetData will return an empty array
        /// </summary>
        public void Clear()
        {
            // Resets to an empty real vector with Delta 0.0; unlike the SetData overloads, it does
            // not keep the previous spacing.
            this.InitializeData(false, null, 0, 0, false, 0, 0.0);
        }
        /// <summary>
        /// Clears the buffers for all DspVector objects so GetData will return an empty array
        /// </summary>
        public static void ClearAllBuffers()
        {
            // Affects native buffers for every vector, not just this one; the accelerate buffers
            // are cleared before the general ones.
            NativeModule.ClearAccelerateBuffers();
            NativeModule.ClearBuffers();
        }

        /// <summary>
        /// Set the value of the vector to the given array segment
        /// Count and Offset values are set appropriately
        /// The underlying data is not copied.
        /// <para>Values that remain unchanged, if they exist: Delta</para>
        /// <para>This vector object is always marked non-complex</para>
        /// </summary>
        /// <param name="data">The real double data to set into the vector</param>
        public void SetData(ArraySegmentEx<double> data)
        {
            // The current spacing is read first and passed back in, so replacing the data keeps
            // Delta.
            double delta = this.Spacing;
            int num1 = data.Length;
            int innerLowerBound = data.InnerLowerBound;
            Array array = data.InnerArray();
            int num4 = array != null ? num1 : 0;
            // isComplex is passed as false, so this overload always leaves the vector in real mode
            // even if it was complex before.
            this.InitializeData(false, array, innerLowerBound, num1, false, num4, delta);
            this.DoubleSegment = data;
        }

        /// <summary>
        /// Set the value of the vector to the given array
        /// Count and Offset values are set appropriately
        /// The underlying data is not copied.
        /// <para>Set the complex bit before supplying double data as complex pairs</para>
        /// <para>Values that remain unchanged, if they exist: Delta</para>
        /// </summary>
        /// <param name="data">The double data to set into the vector</param>
        public void SetData(ArraySegmentEx<double> data, [MarshalAs(UnmanagedType.U1)] bool isComplex)
        {
            // Points are the segment length divided by 2 for complex data, and 0 when there is no
            // inner array.
            int num = 0;
            double delta = this.Spacing;
            int num4 = data.Length;
            int num1 = data.InnerLowerBound;
            Array array = data.InnerArray();
            if (array != null)
                num = num4 / (!isComplex ? 1 : 2);
            this.InitializeData(false, array, num1, num4, isComplex, num, delta);
            this.DoubleSegment = data;
        }

        /// <summary>
        /// Set the value of the vector to the given array
        /// Count and Offset values are set appropriately
        /// The underlying data is not copied.
        /// <para>Values that remain unchanged, if they exist: Delta</para>
        /// <para>Note: supply the number of complex pairs for "points"</para>
        /// </summary>
        /// <param name="data">The double data to set into the vector</param>
        /// <param name="points">The number of complex pairs in the supplied data.</param>
        public void SetData(ArraySegmentEx<double> data, [MarshalAs(UnmanagedType.U1)] bool isComplex, int points)
        {
            // The caller's point count is passed through unchecked, and the spacing is kept.
            this.InitializeData(false, data.InnerArray(), data.InnerLowerBound, data.Length, isComplex, points, this.Spacing);
            this.DoubleSegment = data;
        }

        /// <summary>
        /// Set the value of the vector to the given array segment
        /// Count and Offset values are set appropriately
        /// The underlying data is not copied.
        /// <para>Values that remain unchanged, if they exist: Delta</para>
        /// <para>This vector object is always marked non-complex</para>
        /// </summary>
        /// <param name="data">The real float data to set into the vector</param>
        public void SetData(ArraySegmentEx<float> data)
        {
            double delta = this.Spacing;
            int num1 = data.Length;
            int innerLowerBound = data.InnerLowerBound;
            Array array = data.InnerArray();
            int num4 = array != null ? num1 : 0;
            this.InitializeData(false, array, innerLowerBound, num1, false, num4, delta);
            this.FloatSegment = data;
        }

        /// <summary>
        /// Set the value of the vector to the given array
        /// Count and Offset values are set appropriately
        /// The underlying data is not copied.
        /// <para>Set the complex bit before supplying float data as complex pairs</para>
        /// <para>Values that remain unchanged, if they exist: Delta</para>
        /// </summary>
        /// <param name="data">The float data to set into the vector</param>
        public void SetData(ArraySegmentEx<float> data, [MarshalAs(UnmanagedType.U1)] bool isComplex)
        {
            int num = 0;
            double delta = this.Spacing;
            int num4 = data.Length;
            int num1 = data.InnerLowerBound;
            Array array = data.InnerArray();
            if (array != null)
                num = num4 / (!isComplex ? 1 : 2);
            this.InitializeData(false, array, num1, num4, isComplex, num, delta);
            this.FloatSegment = data;
        }

        /// <summary>
        /// Set the value of the vector to the given array
        /// Count and Offset values are set appropriately
        /// The underlying data is not copied.
        /// <para>Values that remain unchanged, if they exist: Delta</para>
        /// <para>Note: supply the number of complex pairs for "points"</para>
        /// </summary>
        /// <param name="data">The float data to set into the vector</param>
        /// <param name="points">The number of complex pairs in the supplied data.</param>
        public void SetData(ArraySegmentEx<float> data, [MarshalAs(UnmanagedType.U1)] bool isComplex, int points)
        {
            this.InitializeData(false, data.InnerArray(), data.InnerLowerBound, data.Length, isComplex, points, this.Spacing);
            this.FloatSegment = data;
        }

        /// <summary>
        /// Set the value of the vector to the given array
        /// Count and Offset values are set appropriately
        /// The underlying data is not copied.
        /// <para>Values that remain unchanged, if they exist: Delta</para>
        /// <para>This vector object is always marked non-complex</para>
        /// </summary>
        /// <param name="data">The real float data to set into the vector</param>
        public void SetData(float[] data)
        {
            // The float[] overloads start at offset 0 and never store a segment.
            double delta = this.Spacing;
            int num2;
            if (data != null)
                num2 = data.Length;
            else
                num2 = 0;
            this.InitializeData(false, data, 0, num2, false, num2, delta);
        }

        /// <summary>
        /// Set the value of the vector to the given array
        /// Count and Offset values are set appropriately
        /// The underlying data is not copied.
        /// <para>Set the complex bit before supplying float data as complex pairs</para>
        /// <para>Values that remain unchanged, if they exist: Delta</para>
        /// </summary>
        /// <param name="data">The float data to set into the vector</param>
        public void SetData(float[] data, [MarshalAs(UnmanagedType.U1)] bool isComplex)
        {
            // Points are the array length halved when complex; for example, 9 elements give 4
            // points.
            int num = 0;
            double delta = this.Spacing;
            int num2;
            if (data != null)
                num2 = data.Length;
            else
                num2 = 0;
            if (data != null)
                num = num2 / (!isComplex ? 1 : 2);
            this.InitializeData(false, data, 0, num2, isComplex, num, delta);
        }

        /// <summary>
        /// Set the value of the vector to the given array
        /// Count is set appropriately, offset is set to 0
        /// The underlying data is not copied.
        /// <para>Values that remain unchanged, if they exist: Delta</para>
        /// <para>Note: supply the number of complex pairs for "points"</para>
        /// </summary>
        /// <param name="data">The float data to set into the vector</param>
        /// <param name="points">The number of complex pairs in the supplied data.</param>
        public void SetData(float[] data, [MarshalAs(UnmanagedType.U1)] bool isComplex, int points)
        {
            // Only the element count comes from the array; points come from the caller unchecked.
            double delta = this.Spacing;
            int num;
            if (data != null)
                num = data.Length;
            else
                num = 0;
            this.InitializeData(false, data, 0, num, isComplex, points, delta);
        }

        /// <summary>
        /// Set the value of the vector to the given array
        /// Count and Offset values are set appropriately
        /// The underlying data is not copied.
        /// <para>Values that remain unchanged, if they exist: Delta</para>
        /// <para>This vector object is always marked non-complex</para>
        /// </summary>
        /// <param name="data">The real double data to set into the vector</param>
        public void SetData(double[] data)
        {
            double delta = this.Spacing;
            int num1;
            if (data != null)
                num1 = data.Length;
            else
                num1 = 0;
            this.InitializeData(false, data, 0, num1, false, num1, delta);
        }

        /// <summary>
        /// Set the value of the vector to the given array
        /// Count and Offset values are set appropriately
        /// The underlying data is not copied.
        /// Values that remain unchanged, if they exist: Delta
        /// </summary>
        /// <param name="data">The double data to set into the vector</param>
        public void SetData(double[] data, [MarshalAs(UnmanagedType.U1)] bool isComplex)
        {
            // Same as the float overload: points are the length halved when complex, and 0 for
            // null data.
            int num = 0;
            double delta = this.Spacing;
            int num2;
            if (data != null)
                num2 = data.Length;
            else
                num2 = 0;
            if (data != null)
                num = num2 / (!isComplex ? 1 : 2);
            this.InitializeData(false, data, 0, num2, isComplex, num, delta);
        }

        /// <summary>
        /// Set the value of the vector to the given array
        /// Count and Offset values are set appropriately
        /// The underlying data is not copied.
        /// <para>Set the complex bit before supplying double data as complex pairs</para>
        /// <para>Values that remain unchanged, if they exist: Delta</para>
        /// <para>Note: supply the number of complex pairs for "points"</para>
        /// </summary>
        /// <param name="data">The double data to set into the vector</param>
        /// <param name="points">The number of complex pairs in the supplied data.</param>
        public void SetData(double[] data, [MarshalAs(UnmanagedType.U1)] bool isComplex, int points)
        {
            // points is taken as given; the element count comes from the array, or 0 if it is
            // null.
            double delta = this.Spacing;
            int num;
            if (data != null)
                num = data.Length;
            else
                num = 0;
            this.InitializeData(false, data, 0, num, isComplex, points, delta);
        }

        /// <summary>
        /// Obtain the version of this Module.
        /// </summary>
        /// <returns></returns>
        public int Misc_Version()
        {
            return NativeModule.GetVersion();
        }

        /// <summary>
        /// Implement IDisposable
        /// </summary>
        public void Dispose()
        {
            // Calls the disposing overload, then suppresses finalization so native state is
            // released only once.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Unregisters the vector when disposing, so ClearAllBuffers no longer reaches it; the
        /// data stays.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                UnregisterInstance(this.InstanceIndex);
                // A second Dispose then cannot free a slot handed out again to another vector.
                this.InstanceIndex = 0;
            }
        }
        
    }
}
