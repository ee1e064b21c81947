using System;
using System.Numerics;
using System.Runtime.CompilerServices;

namespace Linear.Common.NumericalLib
{
    public class FrequencyResponse
    {
        // arrays that make up the frequency response.
        double[] freqs, mags, phases;

        // The frequency range of the response. The low and high values are the 
        // Log_10 of the frequencies. 100 means the lowest frequency is 1e100 hz.
        // The res is the logarithm resolution; 10 means that each integer of the
        // frequency range has 10 data points.
        int low, high, res;

        // The values of the poles and zeros in the response.
        Complex[] zeros, poles;

        // The offset, in dB, that puts the magnitude at 0 dB at the reference frequency.
        double gain;

        /// <summary>
        /// Constructs a FrequencyResponse based on the zeros, poles, and freqrange.
        /// </summary>
        /// <param name="minFreq">The minimum frequency of the response.</param>
        /// <param name="maxFreq">The maximum frequency of the response.</param>
        /// <param name="refFreq">The refrence frequency, where the magnitude is 0 dB.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrequencyResponse(Complex[] zeros, Complex[] poles, double minFreq, double maxFreq, double refFreq)
        {
            // The caller's arrays are stored by reference, not copied, so later edits to them
            // change GetMag and any phases computed afterward.
            this.zeros = zeros;
            this.poles = poles;


            // Bounds snap outward to whole decades. For example, minFreq 0.5 gives log -0.301 and
            // low -1 (0.1 Hz), while minFreq 20 gives 1.301 and low 1 (10 Hz).
            if (minFreq < 1)
                low = (int)Math.Floor(Math.Log(minFreq) / Math.Log(10));
            else low = (int)Math.Floor(Math.Log(minFreq) / Math.Log(10));

            // maxFreq 3e5 gives log 5.48, so high is 6 (1e6 Hz).
            if (maxFreq < 1)
                high = (int)Math.Ceiling(Math.Log(maxFreq) / Math.Log(10));
            else high = (int)Math.Ceiling(Math.Log(maxFreq) / Math.Log(10));
            // 100 points per decade. With low 1 and high 6, that makes 5 * 100 + 1 = 501 points.
            res = 100;

            // gain is still 0 here, so GetMag gives the unreferenced magnitude.
            gain = -GetMag(refFreq);
            freqs = CreateFreqs(low, high, res);
            // CreateMags and CreatePhases read the zeros and poles fields, so those fields must be
            // assigned before these calls.
            mags = CreateMags(freqs);
            phases = CreatePhases(freqs);

        }

        /// <summary>
        /// Constructs a FrequencyResponse from magnitudes and phases.
        /// </summary>
        /// <param name="mags">The magnitude data list.</param>
        /// <param name="phases">The phase data list.</param>
        /// <param name="low">The minimum frequency of the response.</param>
        /// <param name="high">The maximum frequency of the response.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrequencyResponse(double[] mags, double[] phases, int low, int high)
        {
            // Stored by reference. The getters return these same arrays.
            this.mags = mags;
            this.phases = phases;
            this.low = low;
            this.high = high;
            // Infers points per decade from the array length. For example, 501 magnitudes over
            // high - low = 5 gives 100. Integer division truncates, and high must differ from low
            // or this throws DivideByZeroException.
            res = (mags.Length - 1) / (high - low);

            // if the passed in arrays are the same length, it sets up the frequency array
            if (mags.Length == phases.Length)
                this.freqs = CreateFreqs(this.low, this.high, this.res);
            else Console.WriteLine("not the same lengths");

            // sest the frequency response's zeros and poles to be 0.
            zeros = new Complex[0];
            poles = new Complex[0];
        }

        /// <summary>
        /// Returns a single magnitude with respect to a frequency.
        /// </summary>
        /// <param name="freq">A frequency.</param>
        /// <returns>The magnitude of the equation at a frequency.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetMag(double freq)
        {
            double mag = 0;

            // The frequency enters as the imaginary part of s = j*freq.
            Complex aVar = new Complex(0, freq);
            Complex one = new Complex(1, 0);


            for (int i = 0; i < poles.Length; i++)
            {
                Complex pole = poles[i];
                // A pole with magnitude at most 0.01 is treated as sitting at the origin and adds
                // 1/s. At freq 100 that contributes 20*log10(1/100) = -40 dB.
                if (Complex.Abs(pole) <= 0.01)
                {
                    mag += 20 * Math.Log(Complex.Abs(one / aVar)) / Math.Log(10);
                    continue;
                }
                // Other poles use the normalized form 1 + s/p, which is near 0 dB well below |p|.
                // For a real pole p at freq = p, |1 + j| gives about -3.01 dB.
                Complex temp = (aVar / pole) + one;
                mag -= 20 * Math.Log(Complex.Abs(temp)) / Math.Log(10);
            }

            for (int i = 0; i < zeros.Length; i++)
            {
                Complex zero = zeros[i];
                // Zeros at the origin mirror the pole case, adding 20*log10(freq).
                if (Complex.Abs(zero) <= 0.01)
                {
                    mag -= 20 * Math.Log(Complex.Abs(one / aVar)) / Math.Log(10);
                    continue;
                }
                Complex temp = (aVar / zero) + one;
                mag += 20 * Math.Log(Complex.Abs(temp)) / Math.Log(10);
            }
            // The reference frequency's offset is added to every magnitude; a response built from
            // magnitudes has none.
            return mag + gain;
        }

        /// <summary>
        /// Returns a list of the frequencies.
        /// </summary>
        /// <returns>List of frequencies.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double[] getFreqs()
        {
            // Returns the internal array itself, so edits by the caller change this object.
            return this.freqs;
        }

        /// <summary>
        /// Returns a list of the magnitudes.
        /// </summary>
        /// <returns>List of magnitudes.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double[] getMags()
        {
            return this.mags;
        }

        /// <summary>
        /// Returns a list of the phases.
        /// </summary>
        /// <returns>List of phases.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double[] getPhases()
        {
            return this.phases;
        }

        /// <summary>
        /// Returns the high of the frequency response.
        /// </summary>
        /// <returns>The high of the frequency response.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int getHigh()
        {
            return this.high;
        }

        /// <summary>
        /// Returns the low of the frequency response.
        /// </summary>
        /// <returns>The low of the frequency response.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int getLow()
        {
            return this.low;
        }


        /// <summary>
        /// Returns the resolution of the frequency response.
        /// </summary>
        /// <returns>The resolution of the frequency response.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int getRes()
        {
            return this.res;
        }

        /// <summary>
        /// Given a low, high, and resolution, it creates a list of fequencies between low and high with given resolution.
        /// Resolution of 10 means that there are ten data points per integer: 1e100, 1.259e100, 1.585e100.
        /// </summary>
        /// <param name="low">The low end of the frequency range.</param>
        /// <param name="high">The high end of the frequency range.</param>
        /// <param name="res">The resolution (data points / integer)</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double[] CreateFreqs(int low, int high, int res)
        {
            // The +1 includes both endpoints, 10^low and 10^high.
            double[] freqList = new double[((high - low) * res) + 1];
            for (int i = 0; i <= (high - low) * res; i++)
            {
                // For low 1, res 100 and i 50, this gives 10 * 10^0.5 = 31.62.
                double numerator = (Math.Pow(10, low) * Math.Pow(10, (double) i / res));
                freqList[i] = numerator;
            }
            return freqList;
        }

        /// <summary>
        /// Given a list of frequencies, returns the list of enough magnitudes.
        /// </summary>
        /// <param name="freqList">List of frequencies.</param>
        /// <returns>List of magnitudes.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double[] CreateMags(double[] freqList)
        {
            double[] magList = new double[freqList.Length];
            for (int i = 0; i < freqList.Length; i++)
            {
                double freq = freqList[i];
                magList[i] = GetMag(freq);
            }
            return magList;
        }

        /// <summary>
        /// Given a list of frequencies, returns the list of enough phases.
        /// </summary>
        /// <param name="freqList">List of frequencies.</param>
        /// <returns>List of phases.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double[] CreatePhases(double[] freqList)
        {
            double[] phaseList = new double[freqList.Length];
            for (int i = 0; i < freqList.Length; i++)
            {
                double freq = freqList[i];

                Complex aVar = new Complex(0, freq);
                double anglesum = 0;
                for (int N = 0; N < poles.Length; N++)
                {
                    // Negating gives -p, so temp below is s - p, the term whose angle is taken.
                    Complex pole = -poles[N];

                    if (Complex.Abs(pole) <= 0.01)
                    {
                        // Each origin pole subtracts a constant 90 degrees at every frequency.
                        anglesum -= Math.PI / 2.0;
                        continue;
                    }
                    Complex temp = pole + aVar;
                    // Atan of Im/Re keeps each term's angle within -90 to +90 degrees.
                    anglesum -= Math.Atan(temp.Imaginary / temp.Real);
                }

                for (int N = 0; N < zeros.Length; N++)
                {
                    Complex zero = -zeros[N];

                    if (Complex.Abs(zero) <= 0.01)
                    {
                        // Each origin zero adds a constant 90 degrees.
                        anglesum += Math.PI / 2.0;
                        continue;
                    }
                    Complex temp = zero + aVar;

                    anglesum += Math.Atan(temp.Imaginary / temp.Real);
                }
                // Converts the summed radians to degrees.
                anglesum = anglesum * 180 / Math.PI;
                phaseList[i] = anglesum;
            }
            return phaseList;
        }

    }
}
