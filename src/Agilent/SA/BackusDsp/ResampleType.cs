/*
 * Lists plain numbered choices for cubic splines and resampling; ResamplingType carries Flags yet
 * has only its zero member, Tallalor89600.
 */
using System;

namespace Agilent.SA.BackusDsp {
#region New type numbering scheme: enum types (see his/ht/ttype.pl, CUBIC_TYPE)
public enum CubicSplineType {
  NotAKnot = 0,
  OneD     = 1,
  TwoD     = 2,
  TwoDZero = 3,
}

public enum ResampleLookupType {
  Table       = 0,
  TableLinear = 1,
}

public enum ResampleType {
  Hp89400_1 = 0,
  Hp89400_2 = 1,
  Hp89400_3 = 2,
  HpE1432   = 3,
  Sapphire  = 4,
}

[Flags]
public enum ResamplingType {
  Tallalor89600 = 0,
}
#endregion New type numbering scheme: enum types (see his/ht/ttype.pl, CUBIC_TYPE)
}
