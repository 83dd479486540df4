/*
 * Builds a real double vector, a complex float vector and a complex vector over a six-element
 * window of a ten-element array, then changes them with SetData, a larger Count, Clear and the
 * module-wide ClearAllBuffers, printing all three after each step, before setting a thread count,
 * printing the version and showing an int vector being refused.
 */
using System;
using Agilent.Common.MemoryManager;
using Agilent.SA.BackusDsp;

/// <summary>
/// Wraps float and double data in vectors, changes them as a caller would and prints each step.
/// </summary>
public static class Program
{
    public static void Main()
    {
        DspVector real = new DspVector(new double[] { 1, 2, 3, 4, 5, 6 });
        DspVector complex = new DspVector(new float[] { 1, 0, 0, 1, -1, 0 }, true);
        DspVector window = new DspVector(new ArraySegmentEx<double>(new double[10], 2, 6), true, 3, 0.5);
        Show("wrapped", real, complex, window);

        real.SetData(new float[] { 7, 8, 9 });
        Show("SetData", real, complex, window);

        // Growing to 10 elements copies the valid data into a new array that starts at index 0, so
        // Offset reads 0 and Points stays at 3 complex pairs.
        complex.Count = 10;
        Show("Count = 10", real, complex, window);

        window.Clear();
        Show("Clear", real, complex, window);

        DspVector.ClearAllBuffers();
        Show("ClearAllBuffers", real, complex, window);

        DspVector.AccelerateMaximumThreads = 2;
        Console.WriteLine("version " + real.Misc_Version());
        try
        {
            // Only float and double elements are accepted, so an int type throws
            // ArgumentException.
            new DspVector(typeof(int));
        }
        catch (ArgumentException exception)
        {
            Console.WriteLine("refused: " + exception.Message);
        }
    }

    private static void Show(string step, params DspVector[] vectors)
    {
        Console.WriteLine(step);
        foreach (DspVector vector in vectors)
            Console.WriteLine("  Count {0}, Offset {1}, Points {2}, IsComplex {3}, Delta {4}", vector.Count, vector.Offset, vector.Points, vector.IsComplex, vector.Delta);
    }
}
