/*
 * Checks that the resample coefficient holder refuses an int element type and that a state can be
 * disposed twice.
 */
using System;
using Agilent.SA.BackusDsp;
using Xunit;

public class ResampleTests
{
    [Fact]
    public void ResampleHoldersRefuseTypesAndDisposeTwice()
    {
        Assert.Throws<ArgumentException>(() => new DspResampleCoef(typeof(int)));
        DspResampleState state = new DspResampleState();
        state.Dispose();
        state.Dispose();
    }
}
