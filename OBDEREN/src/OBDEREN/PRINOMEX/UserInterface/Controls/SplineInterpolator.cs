/*
 * Fits a natural cubic spline through key/value nodes. The constructor computes the gaps between
 * keys and solves a tridiagonal system for the interior second derivatives. GetValue then finds
 * the interval holding a key and evaluates its cubic from the two end values and their second
 * derivatives.
 */
using System;
using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /*
     * Cubic spline method is implemented in this class.
     **/
    public class SplineInterpolator
    {
        private readonly double[] _keys;
        private readonly double[] _values;
        /// <summary>
        /// _h[i] is _keys[i] minus _keys[i-1]; _h[0] stays 0.
        /// </summary>
        private readonly double[] _h;
        /// <summary>
        /// Second derivative at each node; _a[0] and _a[n-1] stay 0, which gives natural end
        /// conditions.
        /// </summary>
        private readonly double[] _a;

        /// <param name="nodes">The nodes.</param>
        public SplineInterpolator(IDictionary<double,double> nodes)
        {
            if (nodes == null)
                throw new ArgumentNullException("nodes");

            int n = nodes.Count;
            if (n < 2)
                throw new ArgumentException("The count of nodes can not less than 2.");

            _keys = new double[nodes.Keys.Count];
            nodes.Keys.CopyTo(_keys, 0);

            _values = new double[nodes.Values.Count];
            nodes.Keys.CopyTo(_keys, 0);
            nodes.Values.CopyTo(_values, 0);
            
            _a = new double[n];
            _h = new double[n];

            for (int i = 1; i < n; i++)
            {
                _h[i] = _keys[i] - _keys[i - 1];
            }

            // With two nodes every second derivative stays 0, so GetValue reduces to straight-line
            // interpolation.
            if (n > 2)
            {
                var matrixC = new double[n - 1];
                var matrixA = new double[n - 1];
                var matrixB = new double[n - 1];

                // Row i reads h_i/6 M(i-1) + (h_i+h_(i+1))/3 M(i) + h_(i+1)/6 M(i+1) = change of
                // slope at node i. Two equal adjacent keys make an h zero, which puts a zero
                // divisor here.
                for (int i = 1; i <= n - 2; i++)
                {
                    matrixA[i] = (_h[i] + _h[i + 1]) / 3.0;
                    matrixB[i] = _h[i + 1] / 6.0;
                    matrixC[i] = _h[i] / 6.0;
                    _a[i] = (
                                        _values[i + 1] - _values[i]
                                    ) / _h[i + 1] - 
                                (
                                        _values[i] - _values[i - 1]
                                    ) / _h[i];
                }

                SolveTridiag(matrixC, matrixA, matrixB, ref _a, n - 2);
            }
        }

        // Get interpolation of the given key
        public double GetValue(double key)
        {
            // Picks the largest key strictly below key, and interval is one past its index. For
            // example, with keys {0,2,5} and key 3, interval is 2, x is 1, h is 3 and y is 2.
            int interval = 0;
            double diff = double.MinValue;
            for(int i=0;i<_keys.Length;i++)
            {
                if (_keys[i] < key && _keys[i] > diff)
                {
                    diff = _keys[i];
                    interval = i + 1;
                }
            }

            var x = key - diff;
            // Above the last node the last value is returned; this check must come before
            // _h[interval], which would index past the end.
            if (interval == _keys.Length)
                return _values[interval - 1];
            var y = _h[interval] - x;
            // At or below the first key the first value is returned, with no extrapolation.
            if (interval == 0)
                return _values[0];
            else
            {
                var y1 = _values[interval - 1];
                var y2 = _values[interval];
                var x1 = _a[interval - 1]; x1 = x1 / 6.0 * (y + _h[interval]) * x;
                var x2 = _a[interval]; x2 = x2 / 6.0 * (x + _h[interval]) * y;
                return ((-1.0 * x1 + y1) * y + (-1.0 * x2 + y2) * x) / _h[interval];
            }
        }

        /// <param name="sub">sub diagonal</param>
        /// <param name="diag">diagnoal</param>
        /// <param name="sup"> sup diagnoal</param>
        private static void SolveTridiag(double[] sub, double[] diag, double[] sup, ref double[] b, int n)
        {
            // Thomas algorithm over rows 1..n: it overwrites sub and diag and leaves the solution
            // in b[1..n].
            for (int i = 2; i <= n; i++)
            {
                sub[i] = sub[i] / diag[i - 1];
                diag[i] = diag[i] - (sub[i] * sup[i - 1]);
                b[i] = b[i] - (sub[i] * b[i - 1]);
            }
            b[n] = b[n] / diag[n];
            
            for (int i = n - 1; i >= 1; i--)
            {
                b[i] = (b[i] - sup[i] * b[i + 1]) / diag[i];
            }
        }
    }
}
