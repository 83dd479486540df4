/*
 * Checks the module-wide calls that DspVector exposes: clearing every live vector, refusing
 * impossible acceleration settings, and reporting the assembly's major version.
 */
using System;
using Agilent.SA.BackusDsp;
using Xunit;

public class NativeModuleTests
{
    [Fact]
    public void ClearAllBuffersEmptiesLiveVectorsOnly()
    {
        DspVector single = new DspVector(new float[4]);
        DspVector complex = new DspVector(new double[6], true);
        DspVector disposed = new DspVector(new double[3]);
        // The disposed vector is left out of the clearing, so it keeps its array and its three
        // points.
        disposed.Dispose();
        DspVector.ClearAllBuffers();
        Assert.Null(single.Data);
        Assert.Null(complex.Data);
        Assert.NotNull(disposed.Data);
        Assert.Equal(3, disposed.Points);
    }

    [Fact]
    public void AccelerateSettingsRefuseImpossibleValues()
    {
        // The module returns -1 for a negative block time or fewer than one thread, and the
        // setters turn that result into ArithmeticException.
        Assert.Throws<ArithmeticException>(() => DspVector.AccelerateThreadBlockTime = -1);
        Assert.Throws<ArithmeticException>(() => DspVector.AccelerateMaximumThreads = 0);
        // A block time of 0 and two threads are within the allowed ranges, so neither setter
        // throws.
        DspVector.AccelerateThreadBlockTime = 0;
        DspVector.AccelerateMaximumThreads = 2;
    }

    [Fact]
    public void VersionComesFromAssembly()
    {
        Assert.Equal(typeof(DspVector).Assembly.GetName().Version.Major, new DspVector().Misc_Version());
    }
}
