using System;
using System.Linq;
using Microsoft.VisualBasic;

namespace JaldaLor
{
    /// <summary>
    /// A class containing methods to assist working with Points in Civil 3D.
    /// </summary>
    public class clsC3D_Points : IDisposable
    {
        /// <summary>
        /// Converts a double array to a pt3D array
        /// </summary>
        /// <param name="dblArray">The double array with data to convert from</param>
        /// <param name="is3D">If the array contains 3D values ,set this to true, and for 2D arrays set to false</param>
        /// <returns>An array of points</returns>
        public clsMath.pt3D[] DoubleArrayToPointArray(double[] dblArray, bool is3D = true)
        {
            clsMath.pt3D[] retArray;

            int i;
            int intMin = Information.LBound(dblArray, 1);
            int intMax = Information.UBound(dblArray, 1);
            // The stride is 3 for X,Y,Z triples and 2 for X,Y pairs; a length that is not a
            // multiple of the stride makes the last read index past the end and throws.
            int intInc = is3D ? 3 : 2;

            // One slot is allocated per input double, which is always at least as many as there
            // are points; the unused tail is trimmed below.
            retArray = new clsMath.pt3D[intMax + 1];
            int arrIndex = -1;

            // Example: 6 doubles with is3D gives i = 0 and 3, so two points; with is3D false it
            // gives i = 0, 2 and 4, so three points.
            for (i = intMin; i <= intMax; i += intInc)
            {
                ++arrIndex;

                retArray[arrIndex].X = dblArray[i];
                retArray[arrIndex].Y = dblArray[i + 1];

                if (is3D)
                {
                    retArray[arrIndex].Z = dblArray[i + 2];
                }
                else
                {
                    retArray[arrIndex].Z = 0;
                }
            }

            // if no points were processed, return nothing
            if (arrIndex >= 0)
            {
                // else trim the array to contain only the set points
                // and return in
                clsMath.pt3D[] tempArray = retArray;
                retArray = new clsMath.pt3D[arrIndex + 1];
                if (tempArray != null)
                {
                    // The copy keeps only the first arrIndex + 1 points, so for 6 doubles of 3D
                    // data, points 0 and 1 survive and the 4 empty slots are dropped.
                    Array.Copy(tempArray, retArray, Math.Min(arrIndex + 1, tempArray.Length));
                }
            }
            else
            {
                // An empty input array gives null rather than an empty array, so callers must
                // check for null.
                retArray = null;
            }

            return retArray;
        }

        /// <summary>
        /// This method splits string data extracted from a Civil 3D PointTable row into the
        /// Point number and point name.
        /// </summary>
        /// <param name="strNumName">An input string of the form 123 - Point Name</param>
        /// <param name="ptNumber">On a successful output, contains the point number extracted from the input string</param>
        /// <param name="ptName">On a successful output, contains the point name extracted from the input string</param>
        /// <returns>True on success, or false if any error is encountered. It's possible the 'out' parameters may be changed even on False</returns>
        public bool SplitNumberAndName(string strNumName, ref uint ptNumber, ref string ptName)
        {
            try
            {
                // break input string into two parts, [number] and [name]
                string[] strSplit = Strings.Split(strNumName, " ");

                // extract number
                ptNumber = Convert.ToUInt32(strSplit[Information.LBound(strSplit, 1)]);

                // now break off number from input string
                strSplit = Strings.Split(strNumName, strSplit[Information.LBound(strSplit, 1)] + " - ", 2);

                // extract name
                ptName = strSplit[Information.UBound(strSplit, 1)];
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// A structure containing data needed for points in Civil 3D
        /// </summary>
        public struct PointData
        {
            /// <summary>
            /// The name of the point
            /// </summary>
            public string Name;

            /// <summary>
            /// The number, or ID, of the point
            /// </summary>
            public int Number;

            /// <summary>
            /// The raw description of a point, which may include some linework information
            /// </summary>
            public string RawDescription;

            /// <summary>
            /// the Y value of the point
            /// </summary>
            public double Northing;

            /// <summary>
            /// The X value of the point
            /// </summary>
            public double Easting;

            /// <summary>
            /// The Z value of a 3D point
            /// </summary>
            public double Elevation;
        }

        /// <summary>
        /// create an instance of the Math class
        /// </summary>
        /// <remarks>
        /// This is a bad practice for object instantiation. The constructor is not disposable due to
        /// it possibly being a shared resource. If there was an actual need to define a clsMath object
        /// here, it should be declared when needed and destroyed when not. This is the VB4 method of
        /// doing things.
        /// </remarks>
        private clsMath cMath;

        #region "IDisposable Support"
        // To detect redundant calls
        private bool disposedValue = false; 

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {

            }

            // cMath is dropped whether or not disposing is true and even on a repeated call, which
            // is harmless because it only clears a reference.
            cMath = null;

            disposedValue = true;
        }

        public void Dispose()
        {
            // Do not change this code.  Put cleanup code in Dispose(ByVal disposing As Boolean) above.
            Dispose(true);
            // The class defines no finalizer, so this call only prevents a finalizer that a
            // derived class might add from running.
            GC.SuppressFinalize(this);

        } 
        #endregion

        public clsC3D_Points()
        {
            cMath = new clsMath();
        }

    }
}
