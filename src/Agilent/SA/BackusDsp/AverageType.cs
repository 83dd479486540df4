/*
 * Packs an averaging kind, numbered 0 to 6, with single-bit modifiers from 16 upward, so Peak |
 * Exponential gives 18.
 */
using System;

namespace Agilent.SA.BackusDsp {
#region New type numbering scheme: multicolumn bit switch type (see his/ht/ttype.pl, AVERAGETYPE_OPTIONS
[Flags]
public enum AverageType {
  None        = 0,
  Linear      = 1,
  Peak        = 2,
  /// <summary>
  /// Equals Linear | Peak, so compare kinds after masking with &amp; 7 rather than with HasFlag.
  /// </summary>
  PeakMin     = 3,
  Harmonic    = 4,
  Geometric   = 5,
  TypeN       = 6,
  Exponential = 16,
  MagSquared  = 32,
  Magnitude   = 64,
  Log         = 128,
}
#endregion New type numbering scheme: multicolumn bit switch type (see his/ht/ttype.pl, AVERAGETYPE_OPTIONS
}
