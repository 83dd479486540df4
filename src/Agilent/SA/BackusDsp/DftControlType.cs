/*
 * Holds transform option sets: DftControlType combines single-bit options, DctType picks direction
 * and variant bits, and DirectionType is a plain two-way choice.
 */
using System;

namespace Agilent.SA.BackusDsp {
#region New type numbering scheme: multicolumn bit switch type (see his/ht/ttype.pl, DFT_CONTROL_OPTIONS)
[Flags]
public enum DftControlType {
  /// <summary>
  /// Zero, so Forward is simply the absence of Inverse, and HasFlag(Forward) is true for every
  /// value.
  /// </summary>
  Forward       = 0,
  Inverse       = 1,
  Zoom          = 2,
  Xfer          = 4,
  WndApplied    = 8,
#region FFT TIME CONTROL
  TimeCentered  = 16,
  TimeComplex   = 32,
  TimeLengthOdd = 64,
#endregion FFT TIME CONTROL

#region DFT_CONTROL_TYPE_UNIQUE
  Plain         = 128,
#endregion DFT_CONTROL_TYPE_UNIQUE
}

[Flags]
public enum DctType {
  Forward     = 0,
  Compatible  = 0,
  Inverse     = 1,
  Traditional = 2,
}

public enum DirectionType {
  Forward = 0,
  Inverse = 1,
}
#endregion New type numbering scheme: multicolumn bit switch type (see his/ht/ttype.pl, DFT_CONTROL_OPTIONS)
}
