using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Agilent.SA.BackusDsp
{
    /// <summary>
    /// Holds the three coefficient vectors and the resample settings; all three vectors share the
    /// element type chosen at construction.
    /// </summary>
    public class DspResampleCoef
    {
        // this stores the element type of the coefficient vectors
        internal Type ElementType;
        // if resampled, this is the resample vector
        internal DspVector Coefficients;
        // if resampled, this is TRUE if the resample vector is dirty and recalculation is necessary
        internal bool CoefficientsValid;
        // if the setting has changed this vector becomes dirty
        internal DspVector SecondaryCoefficients;
        // if resampled, this is TRUE if the setting vector is dirty and recalculation is necessary
        internal bool SecondaryValid;
        // flags that get put in the decimate vector
        internal DspVector TertiaryCoefficients;
        internal ResampleLookupType LookupType;
        internal double RatioValue;
        internal int DecimationPasses;
        internal bool Force;
        internal int DecimateSettle;
        internal int ResampleSettle;

        /// <summary>
        /// Validates the type before creating any vector, so an unsupported type throws and leaves
        /// nothing allocated.
        /// </summary>
        private void Initialize(Type type, ResampleLookupType rsmp_flags)
        {
            if (type != typeof(double[]) && type != typeof(float[]) && (type != typeof(double) && type != typeof(float)))
                throw new ArgumentException("type must be double or float");
            // float and float[] map to float; double and double[] map to double.
            this.ElementType = type != typeof(float[]) && !(type == typeof(float)) ? typeof(double) : typeof(float);
            // Each coefficient vector starts empty but typed, so it can allocate later without any
            // further type information.
            this.Coefficients = new DspVector(ElementType);
            // Both validity flags start false, so the coefficients must be computed before they
            // are first used.
            this.CoefficientsValid = false;
            this.SecondaryCoefficients = new DspVector(ElementType);
            this.SecondaryValid = false;
            this.TertiaryCoefficients = new DspVector(ElementType);
            this.LookupType = rsmp_flags;
            // Ratio, passes, force and both settle counts start at zero until a resample is
            // configured.
            this.RatioValue = 0.0;
            this.DecimationPasses = 0;
            this.Force = false;
            this.DecimateSettle = 0;
            this.ResampleSettle = 0;
        }

        /// <summary>
        /// This constructor handles setting up the resample engine, which generally requires 
        /// a LookupTable.  The table lookup type chosen will dictate the inital size of the 
        /// table and the way in which it is filled.  If, after the DspResampleCoef object has been 
        /// constructed the lookup type is changed, the object will automatically detect this change 
        /// and re-create coefficients for the chosen mode.
        /// <para>For the TableLinear mode, please be sure to remove the filter shape from your data 
        /// before resampling.  That is, be sure to divide the desired data resulting from the Fourier
        /// Transform by the sinc(x) function where x is pi * T * f, T is the fractional sample period, 
        /// and f is the frequency in any appropriate units (all that matters is that it be consistent).TableLinear mode is created to interpolate linearly between coefficients in a table that has solved the sinc function and accounted for any windowing used to shape the frequency response of the time-to-frequency data that we are resampling.  See ConfigureResample().</para>
        /// </summary>
        public DspResampleCoef(Type type, ResampleLookupType rsmp_flags)
        {
            this.Initialize(type, rsmp_flags);
        }

        /// <summary>
        /// This constructor handles setting up the resample engine, which generally requires 
        /// a LookupTable.  The table lookup type will default to type TableLinear.
        /// <para>For the TableLinear mode, please be sure to remove the filter shape from your data 
        /// before resampling.  That is, be sure to divide the desired data resulting from the Fourier
        /// Transform by the sinc(x) function where x is pi * T * f, T is the fractional sample period, 
        /// and f is the frequency in any appropriate units (all that matters is that it be consistent).TableLinear mode is created to interpolate linearly between coefficients in a table that has solved the sinc function and accounted for any windowing used to shape the frequency response of the time-to-frequency data that we are resampling.  See ConfigureResample().</para>
        /// </summary>
        public DspResampleCoef(Type type)
        {
            this.Initialize(type, ResampleLookupType.TableLinear);
        }

        /// <summary>
        /// This constructor handles setting up the resample engine, which generally requires 
        /// a LookupTable.  The defaults are to use the lookup type TableLinear with type double.
        /// If, after the DspResampleCoef object has been 
        /// constructed the lookup type is changed, the object will automatically detect this change 
        /// and re-create coefficients for the chosen mode.
        /// <para>For the TableLinear mode, please be sure to remove the filter shape from your data 
        /// before resampling.  That is, be sure to divide the desired data resulting from the Fourier
        /// Transform by the sinc(x) function where x is pi * T * f, T is the fractional sample period, 
        /// and f is the frequency in any appropriate units (all that matters is that it be consistent).TableLinear mode is created to interpolate linearly between coefficients in a table that has solved the sinc function and accounted for any windowing used to shape the frequency response of the time-to-frequency data that we are resampling.  See ConfigureResample().</para>
        /// </summary>
        public DspResampleCoef()
        {
            this.Initialize(typeof(double), ResampleLookupType.TableLinear);
        }

        /// <summary>
        /// Get the number of points that are initial transients from the Decimation Engine.
        /// If not transients are created by decimation, the value returned is 0
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Please use GetSettlePoints instead")]
        public int DecimateSettleOut
        {
            get
            {
                return this.DecimateSettle;
            }
        }

        /// <summary>
        /// Get the number of points that are initial transients from the Resample Engine.
        /// If not transients are created by resampling, the value returned is 0
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [Obsolete("Please use GetSettlePoints instead")]
        public int ResampleSettleOut
        {
            get
            {
                return this.ResampleSettle;
            }
        }

        /// <summary>
        /// Indicates the number of passes required for the type of 
        /// decimation that the engine is configured for
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [Obsolete("Please do not use this property")]
        public int DecimatePasses
        {
            get
            {
                return this.DecimationPasses;
            }
        }

        /// <summary>
        /// If resampled, indicates the ratio of the resampled points to input points
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [Obsolete("Please do not use this property")]
        public double ResampleRatio
        {
            get
            {
                return this.RatioValue;
            }
        }

        /// <summary>
        /// Indicates whether the forced resample settings is true or false
        /// </summary>
        public bool IsResampleForce
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.Force;
            }
        }
    }
}
