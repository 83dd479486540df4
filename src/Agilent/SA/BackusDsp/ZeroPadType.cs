/*
 * Combines a zero-pad position in bits 8 and 9 with a correlation width in bits 0 and 1, so
 * ZeroLeft | CorrWide gives 513.
 */
using System;

namespace Agilent.SA.BackusDsp {
#region New type numbering scheme: multicolumn bit switch type (see his/ht/ttype.pl, CONV_CORR_ZERO_PAD_TYPE)
[Flags]
public enum ZeroPadType {
#region Zero Pad Options
  ZeroRight  = 0,
  ZeroEnds   = 256,
  ZeroLeft   = 512,
  /// <summary>
  /// Equals ZeroEnds | ZeroLeft, so extract the position with &amp; 768.
  /// </summary>
  ZeroMid    = 768,
#endregion Zero Pad Options

#region Window Options
  CorrNarrow = 0,
  CorrWide   = 1,
  CorrFixed  = 2,
#endregion Window Options
}
#endregion New type numbering scheme: multicolumn bit switch type (see his/ht/ttype.pl, CONV_CORR_ZERO_PAD_TYPE)
}
