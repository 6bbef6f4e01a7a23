/*
 * Utility routines for one-dimensional arrays of strings and of byte, short, int, long, float and
 * double values. They cover wildcard filtering, copying to and from a Visual Basic Collection,
 * dropping duplicates, emptiness tests, and min, max, sum, mean, population standard deviation and
 * median. Most operations have one overload per element type with the same body, so a change to
 * one overload needs repeating in its siblings. Bounds come from Information.LBound and UBound,
 * which give 0 and Length - 1 for these arrays, and -1 as the upper bound when an array is empty.
 * RemoveDuplicates gathers first occurrences into a Collection and hands it to FromCollection,
 * which rebuilds the caller's array through its ref parameter.
 */
using System;
using Microsoft.VisualBasic;

namespace JaldaLor
{
    /// <summary>
    /// The class has no fields and no method reads instance data, so any instance gives the same
    /// results.
    /// </summary>
    public class clsArrays
    {
        /// <summary>
        /// Keeps the elements that contain every non-empty piece of strSearch between '*' marks.
        /// The pieces may appear in any order and position, and matching is case-sensitive. For
        /// "ab*cd" against ["abcd","cdab","ab"], the first pass keeps all three and the second
        /// keeps "abcd" and "cdab".
        /// </summary>
        public string[] FindMatching(string strSearch, string[] inArray)
        {
            try
            {
                // Strings.Len returns 0 for null as well as for "", so both return the input array
                // itself, not a copy.
                if (Strings.Len(strSearch) == 0)
                    return inArray; // *** Return full array if no search text was provided.

                // Leading, trailing or doubled '*' marks give empty pieces, e.g. "*ab**" splits
                // into "", "ab", "", "". The length check in the loop skips them.
                string[] strSplit = Strings.Split(strSearch, "*");
                int x = Information.UBound(strSplit, 1);
                // Array.FindAll returns a new array on each pass, so the caller's array is not
                // altered.
                string[] arrOut = inArray;
                // FindAll returns an empty array rather than null when nothing matches. arrOut can
                // therefore be null only when inArray was null, and then every piece is skipped
                // and null is returned.
                for (int i = 0; i <= x; i++)
                {
                    // *** Reduce the array with each wild-card string returned.
                    if (Strings.Len(strSplit[i]) > 0 & arrOut != null)
                        arrOut = Array.FindAll(arrOut, s => s.Contains(strSplit[i]));
                }

                // When no element matches, the caller gets an empty array, not null.
                return arrOut;
            }
            catch (Exception ex)
            {
                // Reached, for example, when an element of inArray is null, since s.Contains then
                // throws. The caller gets null instead of a partly filtered array.
                return null;
            }
        }

        /// <summary>
        /// Replaces the caller's reference with a new Collection holding the elements in array
        /// order. A VB Collection is 1-based, so arrIn[0] becomes item 1. The collection passed in
        /// is neither read nor changed.
        /// </summary>
        public void ToCollection(string[] arrIn, ref Microsoft.VisualBasic.Collection outCollection)
        {
            try
            {
                // Created before the array is read, so if arrIn is null and UBound throws, the
                // empty catch still leaves the caller holding an empty collection.
                outCollection = new Microsoft.VisualBasic.Collection();
                // UBound is -1 for an empty array, so the loop does not run and the collection
                // stays empty.
                int x = Information.UBound(arrIn, 1);
                for (int i = 0; i <= x; i++ )
                    outCollection.Add(arrIn[i]);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Each double is boxed as System.Double when added. Only the double overload of
        /// FromCollection can unbox it, while the long or int overloads would throw at the cast.
        /// </summary>
        public void ToCollection(double[] arrIn, ref Microsoft.VisualBasic.Collection outCollection)
        {
            try
            {
                outCollection = new Microsoft.VisualBasic.Collection();
                int x = Information.UBound(arrIn, 1);
                for (int i = 0; i <= x; i++)
                    outCollection.Add(arrIn[i]);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Boxes each element as System.Single; reading the items back needs the float overload of
        /// FromCollection.
        /// </summary>
        public void ToCollection(float[] arrIn, ref Microsoft.VisualBasic.Collection outCollection)
        {
            try
            {
                outCollection = new Microsoft.VisualBasic.Collection();
                int x = Information.UBound(arrIn, 1);
                for (int i = 0; i <= x; i++)
                    outCollection.Add(arrIn[i]);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Boxes each element as System.Int64, matching the long overload of FromCollection.
        /// </summary>
        public void ToCollection(long[] arrIn, ref Microsoft.VisualBasic.Collection outCollection)
        {
            try
            {
                outCollection = new Microsoft.VisualBasic.Collection();
                int x = Information.UBound(arrIn, 1);
                for (int i = 0; i <= x; i++)
                    outCollection.Add(arrIn[i]);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Boxes each element as System.Int32, matching the int overload of FromCollection.
        /// </summary>
        public void ToCollection(int[] arrIn, ref Microsoft.VisualBasic.Collection outCollection)
        {
            try
            {
                outCollection = new Microsoft.VisualBasic.Collection();
                int x = Information.UBound(arrIn, 1);
                for (int i = 0; i <= x; i++)
                    outCollection.Add(arrIn[i]);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Boxes each element as System.Int16, matching the short overload of FromCollection.
        /// </summary>
        public void ToCollection(short[] arrIn, ref Microsoft.VisualBasic.Collection outCollection)
        {
            try
            {
                outCollection = new Microsoft.VisualBasic.Collection();
                int x = Information.UBound(arrIn, 1);
                for (int i = 0; i <= x; i++)
                    outCollection.Add(arrIn[i]);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Boxes each element as System.Byte, matching the byte overload of FromCollection.
        /// </summary>
        public void ToCollection(byte[] arrIn, ref Microsoft.VisualBasic.Collection outCollection)
        {
            try
            {
                outCollection = new Microsoft.VisualBasic.Collection();
                int x = Information.UBound(arrIn, 1);
                for (int i = 0; i <= x; i++)
                    outCollection.Add(arrIn[i]);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Rebuilds the caller's array from the collection in enumeration order and replaces the
        /// reference passed in. Count is read before the try, so a null inCollection throws to the
        /// caller instead of being swallowed.
        /// </summary>
        public void FromCollection(Microsoft.VisualBasic.Collection inCollection, ref string[] arrOut)
        {
            // x starts at -1 and is incremented before each store, so the first item lands at
            // index 0.
            int x = -1;
            arrOut = new string[inCollection.Count + 1];
            try
            {
                // Each item is cast to string as it is enumerated. A non-string item throws
                // InvalidCastException, which the empty catch swallows. The earlier items stay
                // copied and the later slots stay null.
                foreach (string sIn in inCollection)
                {
                    x++;
                    arrOut[x] = sIn;
                }
            }
            catch (Exception ex)
            {             
            }
        }

        /// <summary>
        /// The cast unboxes each item and succeeds only for items boxed as long, such as those from
        /// ToCollection(long[]). A boxed int stops the copy at that item with no error reported.
        /// </summary>
        public void FromCollection(Microsoft.VisualBasic.Collection inCollection, ref long[] arrOut)
        {
            int x = -1;
            arrOut = new long[inCollection.Count + 1];
            try
            {
                // Slots after a failed cast keep the default 0.
                foreach (long lIn in inCollection)
                {
                    x++;
                    arrOut[x] = lIn;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Items must be boxed ints; a boxed long or short throws at the cast and copying stops
        /// silently there.
        /// </summary>
        public void FromCollection(Microsoft.VisualBasic.Collection inCollection, ref int[] arrOut)
        {
            int x = -1;
            arrOut = new int[inCollection.Count + 1];
            try
            {
                foreach (int iIn in inCollection)
                {
                    x++;
                    arrOut[x] = iIn;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Items must be boxed shorts, as ToCollection(short[]) and RemoveDuplicates(ref short[])
        /// add them.
        /// </summary>
        public void FromCollection(Microsoft.VisualBasic.Collection inCollection, ref short[] arrOut)
        {
            int x = -1;
            arrOut = new short[inCollection.Count + 1];
            try
            {
                foreach (short siIn in inCollection)
                {
                    x++;
                    arrOut[x] = siIn;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Items must be boxed bytes; any other boxed numeric type ends the copy at that item.
        /// </summary>
        public void FromCollection(Microsoft.VisualBasic.Collection inCollection, ref byte[] arrOut)
        {
            int x = -1;
            arrOut = new byte[inCollection.Count + 1];
            try
            {
                foreach (byte bIn in inCollection)
                {
                    x++;
                    arrOut[x] = bIn;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Items must be boxed doubles; a boxed float is not widened by the unboxing cast and
        /// throws instead.
        /// </summary>
        public void FromCollection(Microsoft.VisualBasic.Collection inCollection, ref double[] arrOut)
        {
            int x = -1;
            arrOut = new double[inCollection.Count + 1];
            try
            {
                foreach (double dIn in inCollection)
                {
                    x++;
                    arrOut[x] = dIn;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Items must be boxed floats; a boxed double throws at the cast and the rest of the array
        /// stays 0.
        /// </summary>
        public void FromCollection(Microsoft.VisualBasic.Collection inCollection, ref float[] arrOut)
        {
            int x = -1;
            arrOut = new float[inCollection.Count + 1];
            try
            {
                foreach (float fIn in inCollection)
                {
                    x++;
                    arrOut[x] = fIn;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Keeps the first occurrence of each value in original order and replaces the caller's
        /// array through FromCollection. Returns how many distinct values were kept. For
        /// ["b","a","b","c","a"] the kept values are b, a, c and the return is 3.
        /// </summary>
        public int RemoveDuplicates(ref string[] iArray)
        {
            // Only the keys matter here; the stored true values are never read. The default
            // comparer for string keys is ordinal and case-sensitive, so "A" and "a" are both
            // kept.
            System.Collections.Generic.Dictionary<string, bool> itemsProcessed = new System.Collections.Generic.Dictionary<string, bool>();
            Microsoft.VisualBasic.Collection oNew = new Microsoft.VisualBasic.Collection();

            // There is no try here: a null array makes UBound throw, and that exception reaches
            // the caller.
            int x = Information.UBound(iArray, 1);
            for (int i = 0; i <= x; i++)
            {
                // A null string element makes ToString throw NullReferenceException, which also
                // reaches the caller.
                string itemValue = iArray[i].ToString();
                if (!itemsProcessed.ContainsKey(itemValue))
                {
                    itemsProcessed.Add(itemValue, true);
                    oNew.Add(iArray[i]);
                }
            }

            // oNew holds the original strings, so every cast in the string overload of
            // FromCollection succeeds.
            FromCollection(oNew, ref iArray);

            // Count of distinct values, taken from the collection rather than from the rebuilt
            // array.
            return oNew.Count;
        }

        /// <summary>
        /// Two doubles count as duplicates when their ToString text is equal. The text depends on
        /// the current culture but serves only as a key; the kept items are the original doubles.
        /// </summary>
        public int RemoveDuplicates(ref double[] iArray)
        {
            System.Collections.Generic.Dictionary<string, bool> itemsProcessed = new System.Collections.Generic.Dictionary<string, bool>();
            Microsoft.VisualBasic.Collection oNew = new Microsoft.VisualBasic.Collection();

            int x = Information.UBound(iArray, 1);
            for (int i = 0; i <= x; i++)
            {
                // The text key stands in for the value, so equal doubles always produce the same
                // key.
                string itemValue = iArray[i].ToString();
                if (!itemsProcessed.ContainsKey(itemValue))
                {
                    itemsProcessed.Add(itemValue, true);
                    oNew.Add(iArray[i]);
                }
            }

            // oNew holds boxed doubles, which the double overload of FromCollection unboxes
            // without error.
            FromCollection(oNew, ref iArray);

            return oNew.Count;
        }

        /// <summary>
        /// Same steps for float arrays, keyed on each float's ToString text; oNew holds boxed
        /// floats for the float FromCollection overload.
        /// </summary>
        public int RemoveDuplicates(ref float[] iArray)
        {
            System.Collections.Generic.Dictionary<string, bool> itemsProcessed = new System.Collections.Generic.Dictionary<string, bool>();
            Microsoft.VisualBasic.Collection oNew = new Microsoft.VisualBasic.Collection();

            int x = Information.UBound(iArray, 1);
            for (int i = 0; i <= x; i++)
            {
                string itemValue = iArray[i].ToString();
                if (!itemsProcessed.ContainsKey(itemValue))
                {
                    itemsProcessed.Add(itemValue, true);
                    oNew.Add(iArray[i]);
                }
            }

            FromCollection(oNew, ref iArray);

            return oNew.Count;
        }
        
        /// <summary>
        /// For integer types the decimal text is unique to each value, so text keys match numeric
        /// equality. For [5, 5, 7] the array becomes 5, 7 and the return is 2.
        /// </summary>
        public int RemoveDuplicates(ref long[] iArray)
        {
            System.Collections.Generic.Dictionary<string, bool> itemsProcessed = new System.Collections.Generic.Dictionary<string, bool>();
            Microsoft.VisualBasic.Collection oNew = new Microsoft.VisualBasic.Collection();

            int x = Information.UBound(iArray, 1);
            for (int i = 0; i <= x; i++)
            {
                string itemValue = iArray[i].ToString();
                if (!itemsProcessed.ContainsKey(itemValue))
                {
                    itemsProcessed.Add(itemValue, true);
                    oNew.Add(iArray[i]);
                }
            }

            FromCollection(oNew, ref iArray);

            return oNew.Count;
        }

        /// <summary>
        /// Same first-occurrence filter for int arrays, read back through the int FromCollection
        /// overload.
        /// </summary>
        public int RemoveDuplicates(ref int[] iArray)
        {
            System.Collections.Generic.Dictionary<string, bool> itemsProcessed = new System.Collections.Generic.Dictionary<string, bool>();
            Microsoft.VisualBasic.Collection oNew = new Microsoft.VisualBasic.Collection();

            int x = Information.UBound(iArray, 1);
            for (int i = 0; i <= x; i++)
            {
                string itemValue = iArray[i].ToString();
                if (!itemsProcessed.ContainsKey(itemValue))
                {
                    itemsProcessed.Add(itemValue, true);
                    oNew.Add(iArray[i]);
                }
            }

            FromCollection(oNew, ref iArray);

            return oNew.Count;
        }
        /// <summary>
        /// Same first-occurrence filter for short arrays; oNew holds boxed shorts, matching the
        /// short FromCollection overload.
        /// </summary>
        public int RemoveDuplicates(ref short[] iArray)
        {
            System.Collections.Generic.Dictionary<string, bool> itemsProcessed = new System.Collections.Generic.Dictionary<string, bool>();
            Microsoft.VisualBasic.Collection oNew = new Microsoft.VisualBasic.Collection();

            int x = Information.UBound(iArray, 1);
            for (int i = 0; i <= x; i++)
            {
                string itemValue = iArray[i].ToString();
                if (!itemsProcessed.ContainsKey(itemValue))
                {
                    itemsProcessed.Add(itemValue, true);
                    oNew.Add(iArray[i]);
                }
            }

            FromCollection(oNew, ref iArray);

            return oNew.Count;
        }

        /// <summary>
        /// Same first-occurrence filter for byte arrays; with at most 256 distinct byte values, the
        /// return is never above 256.
        /// </summary>
        public int RemoveDuplicates(ref byte[] iArray)
        {
            System.Collections.Generic.Dictionary<string, bool> itemsProcessed = new System.Collections.Generic.Dictionary<string, bool>();
            Microsoft.VisualBasic.Collection oNew = new Microsoft.VisualBasic.Collection();

            int x = Information.UBound(iArray, 1);
            for (int i = 0; i <= x; i++)
            {
                string itemValue = iArray[i].ToString();
                if (!itemsProcessed.ContainsKey(itemValue))
                {
                    itemsProcessed.Add(itemValue, true);
                    oNew.Add(iArray[i]);
                }
            }

            FromCollection(oNew, ref iArray);

            return oNew.Count;
        }

        /// <summary>
        /// True when the array has at least one element. An empty array has UBound -1, which gives
        /// false.
        /// </summary>
        public Boolean IsDimensioned(string[] iArray)
        {
            try
            {
                // UBound throws on a null array, which the catch turns into false.
                return (Information.UBound(iArray, 1) >= 0);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Same test for double arrays: null or zero length gives false.
        /// </summary>
        public Boolean IsDimensioned(double[] iArray)
        {
            try
            {
                return (Information.UBound(iArray, 1) >= 0);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Same test for float arrays.
        /// </summary>
        public Boolean IsDimensioned(float[] iArray)
        {
            try
            {
                return (Information.UBound(iArray, 1) >= 0);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Same test for long arrays.
        /// </summary>
        public Boolean IsDimensioned(long[] iArray)
        {
            try
            {
                return (Information.UBound(iArray, 1) >= 0);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Same test for int arrays.
        /// </summary>
        public Boolean IsDimensioned(int[] iArray)
        {
            try
            {
                return (Information.UBound(iArray, 1) >= 0);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Same test for short arrays.
        /// </summary>
        public Boolean IsDimensioned(short[] iArray)
        {
            try
            {
                return (Information.UBound(iArray, 1) >= 0);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Same test for byte arrays.
        /// </summary>
        public Boolean IsDimensioned(byte[] iArray)
        {
            try
            {
                return (Information.UBound(iArray, 1) >= 0);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Finds the shortest string, not the alphabetically lowest; iIndex and iLength return its
        /// position and length. Ties keep the earliest because the test is strictly less-than. For
        /// ["abc","d","ef"] it returns "d" with iIndex 1 and iLength 1. A null element has
        /// Strings.Len 0, so it can be the result.
        /// </summary>
        public string ArrayMin(string[] iArray, ref int iIndex, ref int iLength)
        {
            int x;

            // Seeds the search with the first element. An empty array makes iArray[0] throw
            // IndexOutOfRangeException, and the method does not catch it.
            iIndex = Information.LBound(iArray, 1);
            string fMin = iArray[iIndex];
            iLength = Strings.Len(iArray[iIndex]);

            // The loop starts one past the seed, so each remaining element is compared once.
            for (x = (iIndex + 1); x <= Information.UBound(iArray, 1); x++)
            {
                if (Strings.Len(iArray[x]) < iLength)
                {
                    iLength = Strings.Len(iArray[x]);
                    fMin = iArray[x];
                    iIndex = x;
                }
            }
            return fMin;
        }

        /// <summary>
        /// Returns the smallest value and writes its first index to iIndex; an empty array throws
        /// at the seed read. A NaN never compares less, so a NaN first element is returned
        /// unchanged and later NaNs are passed over.
        /// </summary>
        public double ArrayMin(double[] iArray, ref int iIndex)
        {
            int x;

            iIndex = Information.LBound(iArray, 1);
            double fMin = iArray[iIndex];

            for (x = (iIndex + 1); x <= Information.UBound(iArray, 1); x++)
            {
                if (iArray[x] < fMin)
                {
                    fMin = iArray[x];
                    iIndex = x;
                }
            }
            return fMin;
        }

        /// <summary>
        /// Same scan for floats, with the same NaN behaviour as the double overload.
        /// </summary>
        public float ArrayMin(float[] iArray, ref int iIndex)
        {
            int x;

            iIndex = Information.LBound(iArray, 1);
            float fMin = iArray[iIndex];

            for (x = (iIndex + 1); x <= Information.UBound(iArray, 1); x++)
            {
                if (iArray[x] < fMin)
                {
                    fMin = iArray[x];
                    iIndex = x;
                }
            }
            return fMin;
        }

        /// <summary>
        /// Same scan for longs; for [4, 1, 1] it returns 1 with iIndex 1, since the later 1 is not
        /// strictly smaller.
        /// </summary>
        public long ArrayMin(long[] iArray, ref int iIndex)
        {
            int x;

            iIndex = Information.LBound(iArray, 1);
            long fMin = iArray[iIndex];

            for (x = (iIndex + 1); x <= Information.UBound(iArray, 1); x++)
            {
                if (iArray[x] < fMin)
                {
                    fMin = iArray[x];
                    iIndex = x;
                }
            }
            return fMin;
        }

        /// <summary>
        /// Same scan for ints, earliest index kept on ties.
        /// </summary>
        public int ArrayMin(int[] iArray, ref int iIndex)
        {
            int x;

            iIndex = Information.LBound(iArray, 1);
            int fMin = iArray[iIndex];

            for (x = (iIndex + 1); x <= Information.UBound(iArray, 1); x++)
            {
                if (iArray[x] < fMin)
                {
                    fMin = iArray[x];
                    iIndex = x;
                }
            }
            return fMin;
        }

        /// <summary>
        /// Same scan for shorts.
        /// </summary>
        public short ArrayMin(short[] iArray, ref int iIndex)
        {
            int x;

            iIndex = Information.LBound(iArray, 1);
            short fMin = iArray[iIndex];

            for (x = (iIndex + 1); x <= Information.UBound(iArray, 1); x++)
            {
                if (iArray[x] < fMin)
                {
                    fMin = iArray[x];
                    iIndex = x;
                }
            }
            return fMin;
        }

        /// <summary>
        /// Same scan for bytes; a 0 found early cannot be beaten, but the loop still runs to the
        /// end.
        /// </summary>
        public byte ArrayMin(byte[] iArray, ref int iIndex)
        {
            int x;

            iIndex = Information.LBound(iArray, 1);
            byte fMin = iArray[iIndex];

            for (x = (iIndex + 1); x <= Information.UBound(iArray, 1); x++)
            {
                if (iArray[x] < fMin)
                {
                    fMin = iArray[x];
                    iIndex = x;
                }
            }
            return fMin;
        }

        /// <summary>
        /// Finds the longest string by Strings.Len, not the alphabetically highest, returning its
        /// index and length by ref. For ["ab","cde","fgh"] it returns "cde" with iIndex 1 and
        /// iLength 3, because the later tie is not strictly longer.
        /// </summary>
        public string ArrayMax(string[] iArray, ref int iIndex, ref int iLength)
        {
            int x;

            // As in ArrayMin, an empty array throws here on the seed read.
            iIndex = Information.LBound(iArray, 1);
            string fMax = iArray[iIndex];
            iLength = Strings.Len(iArray[iIndex]);

            for (x = (iIndex + 1); x <= Information.UBound(iArray, 1); x++)
            {
                if (Strings.Len(iArray[x]) > iLength)
                {
                    iLength = Strings.Len(iArray[x]);
                    fMax = iArray[x];
                    iIndex = x;
                }
            }
            return fMax;
        }

        /// <summary>
        /// Returns the largest value and its first index. NaN never compares greater, so only a NaN
        /// first element can be returned.
        /// </summary>
        public double ArrayMax(double[] iArray, ref int iIndex)
        {
            int x;

            iIndex = Information.LBound(iArray, 1);
            double fMax = iArray[iIndex];

            for (x = (iIndex + 1); x <= Information.UBound(iArray, 1); x++)
            {
                if (iArray[x] > fMax)
                {
                    fMax = iArray[x];
                    iIndex = x;
                }
            }
            return fMax;
        }

        /// <summary>
        /// Same scan for floats, earliest index kept on ties.
        /// </summary>
        public float ArrayMax(float[] iArray, ref int iIndex)
        {
            int x;

            iIndex = Information.LBound(iArray, 1);
            float fMax = iArray[iIndex];

            for (x = (iIndex + 1); x <= Information.UBound(iArray, 1); x++)
            {
                if (iArray[x] > fMax)
                {
                    fMax = iArray[x];
                    iIndex = x;
                }
            }
            return fMax;
        }

        /// <summary>
        /// Same scan for longs.
        /// </summary>
        public long ArrayMax(long[] iArray, ref int iIndex)
        {
            int x;

            iIndex = Information.LBound(iArray, 1);
            long fMax = iArray[iIndex];

            for (x = (iIndex + 1); x <= Information.UBound(iArray, 1); x++)
            {
                if (iArray[x] > fMax)
                {
                    fMax = iArray[x];
                    iIndex = x;
                }
            }
            return fMax;
        }

        /// <summary>
        /// Same scan for ints; for [2, 9, 9] it returns 9 with iIndex 1.
        /// </summary>
        public int ArrayMax(int[] iArray, ref int iIndex)
        {
            int x;

            iIndex = Information.LBound(iArray, 1);
            int fMax = iArray[iIndex];

            for (x = (iIndex + 1); x <= Information.UBound(iArray, 1); x++)
            {
                if (iArray[x] > fMax)
                {
                    fMax = iArray[x];
                    iIndex = x;
                }
            }
            return fMax;
        }

        /// <summary>
        /// Same scan for shorts.
        /// </summary>
        public short ArrayMax(short[] iArray, ref int iIndex)
        {
            int x;

            iIndex = Information.LBound(iArray, 1);
            short fMax = iArray[iIndex];

            for (x = (iIndex + 1); x <= Information.UBound(iArray, 1); x++)
            {
                if (iArray[x] > fMax)
                {
                    fMax = iArray[x];
                    iIndex = x;
                }
            }
            return fMax;
        }

        /// <summary>
        /// Same scan for bytes.
        /// </summary>
        public byte ArrayMax(byte[] iArray, ref int iIndex)
        {
            int x;

            iIndex = Information.LBound(iArray, 1);
            byte fMax = iArray[iIndex];

            for (x = (iIndex + 1); x <= Information.UBound(iArray, 1); x++)
            {
                if (iArray[x] > fMax)
                {
                    fMax = iArray[x];
                    iIndex = x;
                }
            }
            return fMax;
        }

        /// <summary>
        /// Adds each element from LBound to UBound; an empty array gives 0.
        /// </summary>
        public double ArraySum(double[] iArray)
        {
            int x;

            int iStart = Information.LBound(iArray, 1);
            int iEnd = Information.UBound(iArray, 1);
            double dSum = 0;

            for (x = iStart; x <= iEnd; x++)
                dSum += iArray[x];
            
            return dSum;
        }

        /// <summary>
        /// Each float is widened to double before it is added, so the total builds up in double
        /// precision.
        /// </summary>
        public double ArraySum(float[] iArray)
        {
            int x;

            int iStart = Information.LBound(iArray, 1);
            int iEnd = Information.UBound(iArray, 1);
            double dSum = 0;

            for (x = iStart; x <= iEnd; x++)
                dSum += iArray[x];

            return dSum;
        }

        /// <summary>
        /// Adds long elements into a long total.
        /// </summary>
        public long ArraySum(long[] iArray)
        {
            int x;

            int iStart = Information.LBound(iArray, 1);
            int iEnd = Information.UBound(iArray, 1);
            long lSum = 0;

            for (x = iStart; x <= iEnd; x++)
                lSum += iArray[x];

            return lSum;
        }

        /// <summary>
        /// The total is a long, so sums past int range do not wrap: two elements of int.MaxValue
        /// give 4294967294.
        /// </summary>
        public long ArraySum(int[] iArray)
        {
            int x;

            int iStart = Information.LBound(iArray, 1);
            int iEnd = Information.UBound(iArray, 1);
            long lSum = 0;

            for (x = iStart; x <= iEnd; x++)
                lSum += iArray[x];

            return lSum;
        }

        /// <summary>
        /// Short elements are widened and summed into a long.
        /// </summary>
        public long ArraySum(short[] iArray)
        {
            int x;

            int iStart = Information.LBound(iArray, 1);
            int iEnd = Information.UBound(iArray, 1);
            long lSum = 0;

            for (x = iStart; x <= iEnd; x++)
                lSum += iArray[x];

            return lSum;
        }

        /// <summary>
        /// Byte elements are widened and summed into a long, so the total can exceed 255.
        /// </summary>
        public long ArraySum(byte[] iArray)
        {
            int x;

            int iStart = Information.LBound(iArray, 1);
            int iEnd = Information.UBound(iArray, 1);
            long lSum = 0;

            for (x = iStart; x <= iEnd; x++)
                lSum += iArray[x];

            return lSum;
        }

        /// <summary>
        /// Divides the double sum by the element count; iCount ends equal to the array length. An
        /// empty array gives 0.0 / 0.0, which is NaN rather than an exception. For [1, 2, 4] it
        /// returns 7 / 3, about 2.333.
        /// </summary>
        public double ArrayAverage(double[] iArray)
        {
            int x;
            int iStart = Information.LBound(iArray, 1);
            int iEnd = Information.UBound(iArray, 1);
            double dSum = 0;
            int iCount = 0;

            for (x = iStart; x <= iEnd; x++)
            {
                dSum += iArray[x];
                iCount++;
            }
            // iCount is converted so the division is done in floating point.
            return (dSum / Convert.ToDouble(iCount));
        }

        /// <summary>
        /// Same mean for floats, summed in double.
        /// </summary>
        public double ArrayAverage(float[] iArray)
        {
            int x;
            int iStart = Information.LBound(iArray, 1);
            int iEnd = Information.UBound(iArray, 1);
            double dSum = 0;
            int iCount = 0;

            for (x = iStart; x <= iEnd; x++)
            {
                dSum += iArray[x];
                iCount++;
            }
            return (dSum / Convert.ToDouble(iCount));
        }

        /// <summary>
        /// Long elements are converted to double before adding, so values beyond 2^53 can lose
        /// their lowest digits in the sum.
        /// </summary>
        public double ArrayAverage(long[] iArray)
        {
            int x;
            int iStart = Information.LBound(iArray, 1);
            int iEnd = Information.UBound(iArray, 1);
            double dSum = 0;
            int iCount = 0;

            for (x = iStart; x <= iEnd; x++)
            {
                dSum += iArray[x];
                iCount++;
            }
            return (dSum / Convert.ToDouble(iCount));
        }

        /// <summary>
        /// Same mean for ints; [1, 2] gives 1.5, not a truncated 1.
        /// </summary>
        public double ArrayAverage(int[] iArray)
        {
            int x;
            int iStart = Information.LBound(iArray, 1);
            int iEnd = Information.UBound(iArray, 1);
            double dSum = 0;
            int iCount = 0;

            for (x = iStart; x <= iEnd; x++)
            {
                dSum += iArray[x];
                iCount++;
            }
            return (dSum / Convert.ToDouble(iCount));
        }

        /// <summary>
        /// Same mean for shorts, summed in double.
        /// </summary>
        public double ArrayAverage(short[] iArray)
        {
            int x;
            int iStart = Information.LBound(iArray, 1);
            int iEnd = Information.UBound(iArray, 1);
            double dSum = 0;
            int iCount = 0;

            for (x = iStart; x <= iEnd; x++)
            {
                dSum += iArray[x];
                iCount++;
            }
            return (dSum / Convert.ToDouble(iCount));
        }

        /// <summary>
        /// Same mean for bytes, summed in double.
        /// </summary>
        public double ArrayAverage(byte[] iArray)
        {
            int x;
            int iStart = Information.LBound(iArray, 1);
            int iEnd = Information.UBound(iArray, 1);
            double dSum = 0;
            int iCount = 0;

            for (x = iStart; x <= iEnd; x++)
            {
                dSum += iArray[x];
                iCount++;
            }
            return (dSum / Convert.ToDouble(iCount));
        }

        /// <summary>
        /// Population standard deviation, dividing by n rather than n - 1, computed in one pass
        /// from running sums as sqrt((Σx² - (Σx)²/n) / n). For [2, 4, 4, 4, 5, 5, 7, 9]: Σx = 40,
        /// Σx² = 232, 232 - 1600/8 = 32, 32 / 8 = 4, and the result is 2. A single element gives 0.
        /// </summary>
        public double ArrayStandardDeviation(double[] iArray)
        {
            double dSum = 0;
            double dRunningTotal = 0;
            double dVal;
            int x;
            int iCount = 0;
            int iStart = Information.LBound(iArray, 1);
            int iEnd = Information.UBound(iArray, 1);

            for (x = iStart; x <= iEnd; x++)
            {
                dVal = iArray[x];
                if (Information.IsNumeric(dVal))
                {
                    iCount++;
                    dSum += dVal;
                    dRunningTotal += (dVal * dVal);
                }
            }
            // With no elements iCount is 0, the divisions give 0/0, and the result is NaN.
            return (Math.Sqrt((dRunningTotal - (dSum * dSum) / Convert.ToDouble(iCount)) / Convert.ToDouble(iCount)));
        }

        /// <summary>
        /// Same formula for floats, each widened to double first.
        /// </summary>
        public double ArrayStandardDeviation(float[] iArray)
        {
            double dSum = 0;
            double dRunningTotal = 0;
            double dVal;
            int x;
            int iCount = 0;
            int iStart = Information.LBound(iArray, 1);
            int iEnd = Information.UBound(iArray, 1);

            for (x = iStart; x <= iEnd; x++)
            {
                dVal = iArray[x];
                if (Information.IsNumeric(dVal))
                {
                    iCount++;
                    dSum += dVal;
                    dRunningTotal += (dVal * dVal);
                }
            }
            return (Math.Sqrt((dRunningTotal - (dSum * dSum) / Convert.ToDouble(iCount)) / Convert.ToDouble(iCount)));
        }

        /// <summary>
        /// Same formula for longs; squares are taken in double, so very large values lose precision
        /// rather than overflowing.
        /// </summary>
        public double ArrayStandardDeviation(long[] iArray)
        {
            double dSum = 0;
            double dRunningTotal = 0;
            double dVal;
            int x;
            int iCount = 0;
            int iStart = Information.LBound(iArray, 1);
            int iEnd = Information.UBound(iArray, 1);

            for (x = iStart; x <= iEnd; x++)
            {
                dVal = iArray[x];
                if (Information.IsNumeric(dVal))
                {
                    iCount++;
                    dSum += dVal;
                    dRunningTotal += (dVal * dVal);
                }
            }
            return (Math.Sqrt((dRunningTotal - (dSum * dSum) / Convert.ToDouble(iCount)) / Convert.ToDouble(iCount)));
        }

        /// <summary>
        /// Same formula for ints, computed in double.
        /// </summary>
        public double ArrayStandardDeviation(int[] iArray)
        {
            double dSum = 0;
            double dRunningTotal = 0;
            double dVal;
            int x;
            int iCount = 0;
            int iStart = Information.LBound(iArray, 1);
            int iEnd = Information.UBound(iArray, 1);

            for (x = iStart; x <= iEnd; x++)
            {
                dVal = iArray[x];
                if (Information.IsNumeric(dVal))
                {
                    iCount++;
                    dSum += dVal;
                    dRunningTotal += (dVal * dVal);
                }
            }
            return (Math.Sqrt((dRunningTotal - (dSum * dSum) / Convert.ToDouble(iCount)) / Convert.ToDouble(iCount)));
        }

        /// <summary>
        /// Same formula for shorts.
        /// </summary>
        public double ArrayStandardDeviation(short[] iArray)
        {
            double dSum = 0;
            double dRunningTotal = 0;
            double dVal;
            int x;
            int iCount = 0;
            int iStart = Information.LBound(iArray, 1);
            int iEnd = Information.UBound(iArray, 1);

            for (x = iStart; x <= iEnd; x++)
            {
                dVal = iArray[x];
                if (Information.IsNumeric(dVal))
                {
                    iCount++;
                    dSum += dVal;
                    dRunningTotal += (dVal * dVal);
                }
            }
            return (Math.Sqrt((dRunningTotal - (dSum * dSum) / Convert.ToDouble(iCount)) / Convert.ToDouble(iCount)));
        }

        /// <summary>
        /// Same formula for bytes; for [1, 3] it returns sqrt((10 - 16/2) / 2) = 1.
        /// </summary>
        public double ArrayStandardDeviation(byte[] iArray)
        {
            double dSum = 0;
            double dRunningTotal = 0;
            double dVal;
            int x;
            int iCount = 0;
            int iStart = Information.LBound(iArray, 1);
            int iEnd = Information.UBound(iArray, 1);

            for (x = iStart; x <= iEnd; x++)
            {
                dVal = iArray[x];
                if (Information.IsNumeric(dVal))
                {
                    iCount++;
                    dSum += dVal;
                    dRunningTotal += (dVal * dVal);
                }
            }
            return (Math.Sqrt((dRunningTotal - (dSum * dSum) / Convert.ToDouble(iCount)) / Convert.ToDouble(iCount)));
        }

        /// <summary>
        /// Takes the middle element, or the mean of the two middle elements, of the array in sorted
        /// order. For an odd count of 5 starting at 0, the index is 4/2 = 2. An empty array
        /// has a count of 0, which counts as even, so it reads index -1 and throws.
        /// </summary>
        public double ArrayMedian(double[] iArray)
        {
            int iMedian;
            // The median is read from a sorted copy; the caller's array keeps its order.
            iArray = (double[])iArray.Clone();
            // Array.Sort orders the copy ascending, so the middle positions hold the median
            // values.
            Array.Sort(iArray);
            int iStart = Information.LBound(iArray, 1);
            int iEnd = Information.UBound(iArray, 1);

            // iMedian first holds the element count, then is reused as an index.
            iMedian = iEnd - iStart + 1;
            if ((iMedian % 2) == 0)
            {
                // Even count: index of the lower middle element. For 4 elements from 0, 4 / 2.0 =
                // 2, plus 0 minus 1 gives 1, so elements 1 and 2 are averaged.
                iMedian = Convert.ToInt32((iMedian) / 2.0) + iStart - 1;
                double fMedian = (iArray[iMedian] + iArray[iMedian + 1]) / 2.0;
                return Convert.ToDouble(fMedian);
            }
            else
            {
                // Odd count: (n - 1) / 2 is a whole number, so Convert.ToInt32 does not round it.
                iMedian = Convert.ToInt32((iMedian - 1) / 2.0) + iStart;
                double fMedian = iArray[iMedian];
                return Convert.ToDouble(fMedian);
            }
        }

        /// <summary>
        /// Same index steps as the double overload, applied to a sorted float copy.
        /// </summary>
        public float ArrayMedian(float[] iArray)
        {
            int iMedian;
            // The median is read from a sorted copy; the caller's array keeps its order.
            iArray = (float[])iArray.Clone();
            Array.Sort(iArray);
            int iStart = Information.LBound(iArray, 1);
            int iEnd = Information.UBound(iArray, 1);

            iMedian = iEnd - iStart + 1;
            if ((iMedian % 2) == 0)
            {
                iMedian = Convert.ToInt32((iMedian) / 2.0) + iStart - 1;
                // The middle pair is averaged in float arithmetic, so the result can differ
                // slightly from a double mean.
                float fMedian = (iArray[iMedian] + iArray[iMedian + 1]) / 2.0f;
                return Convert.ToSingle(fMedian);
            }
            else
            {
                iMedian = Convert.ToInt32((iMedian - 1) / 2.0) + iStart;
                float fMedian = iArray[iMedian];
                return Convert.ToSingle(fMedian);
            }
        }

        /// <summary>
        /// Returns a long, so an even count's middle mean is rounded to a whole number.
        /// </summary>
        public long ArrayMedian(long[] iArray)
        {
            int iMedian;
            // The median is read from a sorted copy; the caller's array keeps its order.
            iArray = (long[])iArray.Clone();
            Array.Sort(iArray);
            int iStart = Information.LBound(iArray, 1);
            int iEnd = Information.UBound(iArray, 1);

            iMedian = iEnd - iStart + 1;
            if ((iMedian % 2) == 0)
            {
                iMedian = Convert.ToInt32((iMedian) / 2.0) + iStart - 1;
                // The mean goes through double, and Convert.ToInt64 rounds halves to the even
                // neighbour: middles 1 and 2 give 1.5 → 2, middles 2 and 3 give 2.5 → 2.
                long lMedian = Convert.ToInt64((iArray[iMedian] + iArray[iMedian + 1]) / 2.0);
                return Convert.ToInt64(lMedian);
            }
            else
            {
                iMedian = Convert.ToInt32((iMedian - 1) / 2.0) + iStart;
                long lMedian = iArray[iMedian];
                return Convert.ToInt64(lMedian);
            }
        }

        /// <summary>
        /// Returns an int median, rounding an even count's middle mean the same way as the long
        /// overload.
        /// </summary>
        public int ArrayMedian(int[] iArray)
        {
            int iMedian;
            // The median is read from a sorted copy; the caller's array keeps its order.
            iArray = (int[])iArray.Clone();
            Array.Sort(iArray);
            int iStart = Information.LBound(iArray, 1);
            int iEnd = Information.UBound(iArray, 1);

            iMedian = iEnd - iStart + 1;
            if ((iMedian % 2) == 0)
            {
                iMedian = Convert.ToInt32((iMedian) / 2.0) + iStart - 1;
                int cMedian = (iArray[iMedian] + iArray[iMedian + 1]);
                // Convert.ToInt32 rounds halves to even: middles 3 and 6 give 4.5 → 4.
                return Convert.ToInt32(cMedian / 2.0);
            }
            else
            {
                iMedian = Convert.ToInt32((iMedian - 1) / 2.0) + iStart;
                int cMedian = iArray[iMedian];
                return Convert.ToInt32(cMedian);
            }
        }

        /// <summary>
        /// Returns a short median; for an even count the middle pair is added as int, since short +
        /// short is int in C#.
        /// </summary>
        public short ArrayMedian(short[] iArray)
        {
            int iMedian;
            // The median is read from a sorted copy; the caller's array keeps its order.
            iArray = (short[])iArray.Clone();
            Array.Sort(iArray);
            int iStart = Information.LBound(iArray, 1);
            int iEnd = Information.UBound(iArray, 1);

            iMedian = iEnd - iStart + 1;
            if ((iMedian % 2) == 0)
            {
                iMedian = Convert.ToInt32((iMedian) / 2.0) + iStart - 1;
                // The pair sum fits in int, so adding two shorts cannot overflow before the
                // halving.
                int cMedian = (iArray[iMedian] + iArray[iMedian + 1]);
                return Convert.ToInt16(cMedian / 2.0);
            }
            else
            {
                iMedian = Convert.ToInt32((iMedian - 1) / 2.0) + iStart;
                short cMedian = iArray[iMedian];
                return Convert.ToInt16(cMedian);
            }
        }

        /// <summary>
        /// Returns a byte median with the same index steps on a sorted byte copy.
        /// </summary>
        public byte ArrayMedian(byte[] iArray)
        {
            int iMedian;
            // The median is read from a sorted copy; the caller's array keeps its order.
            iArray = (byte[])iArray.Clone();
            Array.Sort(iArray);
            int iStart = Information.LBound(iArray, 1);
            int iEnd = Information.UBound(iArray, 1);

            iMedian = iEnd - iStart + 1;
            if ((iMedian % 2) == 0)
            {
                iMedian = Convert.ToInt32((iMedian) / 2.0) + iStart - 1;
                int cMedian = (iArray[iMedian] + iArray[iMedian + 1]);
                // The halved sum of two bytes is at most 255, so Convert.ToByte stays in range;
                // halves round to even, e.g. 1 and 4 give 2.5 → 2.
                return Convert.ToByte(cMedian / 2.0);
            }
            else
            {
                iMedian = Convert.ToInt32((iMedian - 1) / 2.0) + iStart;
                int cMedian = iArray[iMedian];
                return Convert.ToByte(cMedian);
            }
        }
    }
}
