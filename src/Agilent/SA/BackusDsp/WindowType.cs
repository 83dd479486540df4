/*
 * Names window functions by number, with several aliases sharing one value, plus correction and
 * metric selectors. WindowType carries Flags but its values are sequential codes, so combining
 * them yields another window rather than a set. For a shared value, .NET does not specify which
 * alias ToString returns.
 */
using System;

namespace Agilent.SA.BackusDsp {
#region All ENBW < 1 AND DESIGNED FOR NORMALIZED INPUT, TIME LIMITED (See Arb window spline access note)
[Flags]
public enum WindowType {
  None                    = 0,
  Rectangular             = 0,
  Uniform                 = 0,
  /// <summary>
  /// Triangular | Hann gives 3, which is Hamming, not both windows.
  /// </summary>
  Triangular              = 1,
  Bartlett                = 1,
  Hann                    = 2,
  Hamming                 = 3,
  Blackman                = 4,
  BlackmanHarris3         = 5,
  BlackmanHarris4         = 6,
  LowLeak                 = 6,
  GaussTop                = 7,
  Cheby5                  = 7,
  Flat4                   = 8,
  FlatTop                 = 9,
  Flat5                   = 9,
  Flat6                   = 10,
  Flat7                   = 11,
  Kaiser70                = 14,
  Kaiser80                = 15,
  Kaiser90                = 16,
  Kaiser100               = 17,
  Kaiser110               = 18,
  Kaiser120               = 19,
  Gauss60                 = 20,
  Gauss70                 = 21,
  Gauss80                 = 22,
  SincLobe                = 23,
  Riemann                 = 23,
  Tukey25                 = 24,
  SqrtHann                = 25,
  RRC                     = 25,
  CosLobe                 = 25,
  Cheby6                  = 26,
  Cheby7                  = 27,
  Cheby4                  = 28,
  Nuttall                 = 28,
  BlackmanNuttall         = 28,
  OriginalBlackmanHarris4 = 29,
  Kaiser89                = 30,
  Gauss73                 = 31,
  /// <summary>
  /// FIR-oriented shapes start at 100, apart from the sequential range.
  /// </summary>
  FirGauss                = 100,
  FirKaiser               = 101,
  FirSpline               = 102,
  FirSpline2              = 103,

#region old window names
  /// <summary>
  /// Old names map onto current codes, e.g. P110 is Hann (2) and P401 is FlatTop (9); P501 (12) and
  /// P601 (13) have no other name.
  /// </summary>
  P000                    = 0,
  P110                    = 2,
  P100                    = 3,
  P200                    = 5,
  P310                    = 6,
  P400                    = 7,
  P301                    = 8,
  P401                    = 9,
  P511                    = 10,
  P611                    = 11,
  P501                    = 12,
  P601                    = 13,
#endregion old window names
}

[Flags]
public enum WindowCorrType {
  /// <summary>
  /// Every member is zero or a single bit, so these options can be combined, e.g. Wide | Swap gives
  /// 17.
  /// </summary>
  Narrow = 0,
  Wide   = 1,
  Fixed  = 2,
  FIR    = 4,
  Arb    = 8,
  Swap   = 16,
  NoSwap = 32,
}

public enum WindowMetricType {
  Enbw    = 0,
  ThreeDB = 1,
  SixDB   = 2,
}
#endregion All ENBW < 1 AND DESIGNED FOR NORMALIZED INPUT, TIME LIMITED (See Arb window spline access note)
}
