/*
 * Checks how DspVector wraps arrays, segments and its own allocations, and how Points follows from
 * Count and IsComplex. It also checks that SetData keeps Delta, that growing Count copies from the
 * offset, and that Clear resets everything. Each test builds its own vectors.
 */
using System;
using Agilent.Common.MemoryManager;
using Agilent.SA.BackusDsp;
using Xunit;

// ClearAllBuffers reaches every vector in the process, so no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DspVectorTests
{
    [Fact]
    public void WrapsArraysSegmentsAndAllocations()
    {
        double[] data = new double[11];
        DspVector real = new DspVector(data);
        Assert.Same(data, real.Data);
        Assert.Equal(11, real.Points);
        Assert.False(real.IsComplex);
        Assert.Equal(1.0, real.Delta);

        // an odd complex length drops the last element
        DspVector complex = new DspVector(new float[11], true);
        // Complex Points uses integer division, so 11 / 2 gives 5 while Count keeps all 11
        // elements.
        Assert.Equal(5, complex.Points);
        Assert.Equal(11, complex.Count);

        ArraySegmentEx<float> segment = new ArraySegmentEx<float>(new float[10], 3, 4);
        DspVector window = new DspVector(segment);
        // Offset and Count come from the segment's InnerLowerBound (3) and Length (4), not from
        // the whole ten-element array.
        Assert.Equal(3, window.Offset);
        Assert.Equal(4, window.Count);
        Assert.Equal(4, window.Points);
        Assert.True(window.IsArraySegment);
        Assert.Same(segment, window.ArraySegmentFloat);

        DspVector allocated = new DspVector(typeof(float), true, 100, 0.5);
        Assert.IsType<float[]>(allocated.Data);
        // 100 complex points need 200 interleaved elements.
        Assert.Equal(200, allocated.Count);
        Assert.Equal(100, allocated.Points);
        Assert.Equal(0.5, allocated.Delta);

        Assert.Throws<ArgumentException>(() => new DspVector(typeof(int)));
    }

    [Fact]
    public void SetDataKeepsDeltaAndDropsSegment()
    {
        DspVector vector = new DspVector(new ArraySegmentEx<double>(new double[8], 2, 6), true);
        vector.Delta = 0.25;
        // Seven complex floats give 7 / 2 = 3 points. The old segment and its offset are dropped,
        // and the element type becomes float.
        vector.SetData(new float[7], true);
        Assert.Equal(0.25, vector.Delta);
        Assert.False(vector.IsArraySegment);
        Assert.IsType<float[]>(vector.Data);
        Assert.Equal(0, vector.Offset);
        Assert.Equal(3, vector.Points);
    }

    [Fact]
    public void CountCopiesValidPointsFromOffset()
    {
        double[] data = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
        DspVector vector = new DspVector(new ArraySegmentEx<double>(data, 4, 6), true);
        // The six elements from index 4 (values 4 to 9) are copied to the front of a new 8-element
        // array, and the two new slots stay zero. Points stays at 6 / 2 = 3.
        vector.Count = 8;
        Assert.Equal(0, vector.Offset);
        Assert.Equal(3, vector.Points);
        Assert.Equal(new double[] { 4, 5, 6, 7, 8, 9, 0, 0 }, (double[])vector.Data);

        // shrinking clamps the valid points, and so does switching to complex
        vector.IsComplex = false;
        vector.Points = 8;
        // Shrinking to 5 elements clamps the 8 real points to 5, and switching to complex then
        // halves them to 5 / 2 = 2.
        vector.Count = 5;
        Assert.Equal(5, vector.Points);
        vector.IsComplex = true;
        Assert.Equal(2, vector.Points);
        // A negative point count is clamped to 0.
        vector.Points = -1;
        Assert.Equal(0, vector.Points);
    }

    [Fact]
    public void ClearEmptiesVector()
    {
        DspVector vector = new DspVector(new double[4], true, 2, 0.5);
        // Clear drops the array and resets Delta to 0 as well as the counts.
        vector.Clear();
        Assert.Null(vector.Data);
        Assert.Equal(0, vector.Count);
        Assert.Equal(0, vector.Points);
        Assert.Equal(0.0, vector.Delta);
    }
}
