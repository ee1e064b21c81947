/*
 * Measures planar distances, either between two points or from a point to the nearest part of a
 * polyline given as parallel x and y arrays. The public methods pack PointF values into
 * two-element float arrays, and the private helpers compute dot products, cross products and
 * lengths on those arrays to get point-to-segment distances.
 */
using System;
using System.Runtime.CompilerServices;

namespace Linear.Common.NumericalLib
{
    public class VectorMath
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float Distance(System.Drawing.PointF pt1, System.Drawing.PointF pt2)
        {
            float[] A = { pt1.X, pt1.Y };
            float[] B = { pt2.X, pt2.Y };

            return mPointDistance( A,  B);
        }


        /// <summary>
        /// Returns the smallest distance from the point to any segment between consecutive
        /// vertices. Empty arrays skip the loop and return float.MaxValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float Distance(System.Drawing.PointF pt1, float[] xLineData, float[] yLineData)
        {
            // if the data is just a point then calculate the distance to that point.
            if (xLineData.Length == 1)
            {
                return VectorMath.Distance(pt1, new System.Drawing.PointF(xLineData[0], yLineData[0]));
            }

            // Starting at float.MaxValue makes the first segment's distance always replace it.
            float minDistance = float.MaxValue;

            float[] pt1A = { pt1.X, pt1.Y };

            for (int i = 0; i < xLineData.Length - 1; i++)
            {
                float[] linePt1 = { xLineData[i], yLineData[i] };
                float[] linePt2 = { xLineData[i + 1], yLineData[i + 1] };

                float dist = mLinePointDistance(linePt1, linePt2, pt1A, true);

                // otherwise calculate the minimum distance as the distances are calculated
                if (dist < minDistance)
                {
                    minDistance = dist;
                }
            }

            return minDistance;
        }


        /// <summary>
        /// Dot product of AB and BC; a positive value means C lies beyond B along the direction
        /// from A to B.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		private static float mDot(float[] A, float[] B, float[] C)
        {
            float[] AB = new float[2];
            float[] BC = new float[2];
            AB[0] = B[0] - A[0];
            AB[1] = B[1] - A[1];
            BC[0] = C[0] - B[0];
            BC[1] = C[1] - B[1];
            float dot = AB[0] * BC[0] + AB[1] * BC[1];

            return dot;
        }



        /// <summary>
        /// Z component of AB cross AC, whose magnitude is the area of the parallelogram on AB and
        /// AC.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		private static float mCross(float[] A, float[] B, float[] C)
        {
            float[] AB = new float[2];
            float[] AC = new float[2];
            AB[0] = B[0] - A[0];
            AB[1] = B[1] - A[1];
            AC[0] = C[0] - A[0];
            AC[1] = C[1] - A[1];
            float cross = AB[0] * AC[1] - AB[1] * AC[0];

            return cross;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
		private static float mPointDistance(float[] A, float[] B)
        {
            float dx = A[0] - B[0];
            float dy = A[1] - B[1];
            return (float)Math.Sqrt(dx * dx + dy * dy);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
		private static float mLinePointDistance(float[] A, float[] B, float[] C, bool isSegment)
        {
            // Area divided by base length gives the signed perpendicular distance: A=(0,0),
            // B=(2,0), C=(1,1) gives 2/2=1.
            var distance = mCross(A, B, C) / mPointDistance(A, B);
            if (isSegment)
            {
                // For a segment, a point beyond either end is measured to that endpoint: A=(0,0),
                // B=(2,0), C=(3,1) gives dot 2 and distance sqrt(2) to B.
                if (mDot(A, B, C) > 0)
                    return mPointDistance(B, C);
                else if (mDot(B, A, C) > 0)
                    return mPointDistance(A, C);
            }

            return Math.Abs(distance);
        }


    }
}
