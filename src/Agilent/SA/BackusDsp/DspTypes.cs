/*
 * Declares option enums for DSP routines; EdgeType, InterpType and PeakType are bit-combinable,
 * while the rest are plain numbered choices.
 */
using System;

namespace Agilent.SA.BackusDsp {
public enum AddCosType {
  Real               = 0,
  ComplexExponential = 1,
}

[Flags]
public enum EdgeType {
  /// <summary>
  /// Rising | Falling gives 3, selecting both edges.
  /// </summary>
  Rising  = 1,
  Falling = 2,
}

public enum Fir2FilterType {
  SapphirePreComp          = 100,
  Tallalor89600LowPass          = 101,
  SinXOverXComp5           = 102,
  Tallalor89600LowPassUpsample1 = 103,
  Tallalor89600LowPassUpsample2 = 104,
}

public enum FirFilterType {
  BandPass       = 0,
  BandStop       = 1,
  HighPass       = 2,
  LowPass        = 3,
  LowPassCheby   = 4,
  LowPassDelay   = 5,
  LowPassDiffer  = 6,
  LowPassGauss   = 7,
  LowPassHilbert = 8,
  LowPassKaiser  = 9,
  LowPassLinear  = 10,
}

public enum HwFilterType {
  Hp3565 = 0,
  E1431  = 1,
}

[Flags]
public enum InterpType {
  /// <summary>
  /// The interpolation kind uses the low bits as a number, not as flags: TypeQuadHpE1432 (3) and
  /// TypeCSpline (5) both contain the TypeLin bit, so compare after &amp; 15 instead of using
  /// HasFlag.
  /// </summary>
  TypeZOH         = 0,
  TypeLin         = 1,
  TypeQuadHpE1432 = 3,
  TypeCSpline     = 5,
  ExtInterp       = 0,
  ExtConst        = 16,
}

[Flags]
public enum PeakType {
  /// <summary>
  /// The peak method occupies bits 8 and 9, and TypeGaussTopCubic (768) equals TypeQuad |
  /// TypeGaussTop, so mask with 768 before comparing; UseLoc and Min are independent bits above.
  /// </summary>
  TypeBin           = 0,
  TypeQuad          = 256,
  TypeGaussTop      = 512,
  TypeGaussTopCubic = 768,
  UseLoc            = 4096,
  Max               = 0,
  Min               = 8192,
}

public enum RandType {
  Uniform     = 0,
  Gauss       = 1,
  Exponential = 2,
  Laplace     = 3,
}

public enum RegressionIndex {
  Slope                  = 0,
  Intercept              = 1,
  VarError               = 2,
  VarSlope               = 3,
  VarIntercept           = 4,
  CovarSlopeIntercept    = 5,
  CorrSlopeIntercept     = 6,
  InvSlope               = 7,
  InvIntercept           = 8,
  InvVarError            = 9,
  InvVarSlope            = 10,
  InvVarIntercept        = 11,
  InvCovarSlopeIntercept = 12,
  InvCorrSlopeIntercept  = 13,
  MeanX                  = 14,
  MeanY                  = 15,
  VarX                   = 16,
  VarY                   = 17,
  CovarXY                = 18,
  CorrXY                 = 19,
}
}
