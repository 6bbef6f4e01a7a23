/*
 * Collects pipe-structure records, indexes them by handle and by zero-padded name, and formats
 * report lines that include station, offset side and count. Structures go into myList through
 * AddStructure or AddStructures. BuildDictionary rebuilds the lookups on each call to GetNames,
 * GetHandles or PrintReportToArray. A lookup clears the shared current record myData and copies
 * the match into it, and the properties read and write that copy. The lookup methods need the
 * dictionaries built first, and ResetAll sets them back to null.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;

namespace JaldaLor
{
    public class clsPipeStructureReport : IDisposable
    {
        /// <summary>
        /// The current record loaded by lookups. As a struct copy, edits made through the
        /// properties do not reach the stored entries.
        /// </summary>
        private PipeStructureData myData = new PipeStructureData();
        /// <summary>
        /// Structures in the order they were added, duplicates included. It is null until an add or
        /// ResetAll.
        /// </summary>
        private List<PipeStructureData> myList;
        /// <summary>
        /// Keyed by the name padded to six characters with leading zeros.
        /// </summary>
        private Dictionary<string, PipeStructureData> myDictName;
        private Dictionary<string, PipeStructureData> myDictHandle;
        private List<string> handleList;
        private List<string> nameList;

        public void ResetAll()
        {
            Clear();
            myList = new List<PipeStructureData>();
            handleList = new List<string>();
            nameList = new List<string>();
            myDictHandle = null;
            myDictName = null;
        }
        /// <summary>
        /// Writes one line per distinct handle: handle, RefStationEQ, Offset, LT or RT,
        /// RefAlignment, PayItemID, PayItemDescription, Count. For example, handle 77 at station
        /// text 10+50 with offset 12.5 on the left gives "77, 10+50, 12.5, LT, ..." followed by the
        /// alignment, pay item and count.
        /// </summary>
        public List<string> PrintReportToArray()
        {
            List<string> iList = new List<string>();

            BuildDictionary();
            string strDir;
            foreach (string I in handleList)
            {
                GetStructureByHandle(I);
                // A false isLeftOffset, including the cleared default, prints as RT.
                strDir = myData.isLeftOffset ? "LT" : "RT";
                iList.Add(I + ", " + myData.RefStationEQ + ", " + myData.Offset.ToString() + ", " + strDir + ", " + myData.RefAlignment
                    + ", " + myData.PayItemID + ", " + myData.PayItemDescription + ", " + myData.Count.ToString());
            }
            return iList;
        }
        public List<string> GetNames()
        {
            BuildDictionary();
            return nameList;
        }
        /// <summary>
        /// Each call builds new lists, so a list returned earlier stays as it was.
        /// </summary>
        public List<string> GetHandles()
        {
            BuildDictionary();
            return handleList;
        }
        /// <summary>
        /// Rebuilds both dictionaries and key lists from myList, so myList must already exist.
        /// </summary>
        private void BuildDictionary()
        {
            myDictName = new Dictionary<string, PipeStructureData>();
            myDictHandle = new Dictionary<string, PipeStructureData>();
            handleList = new List<string>();
            nameList = new List<string>();

            string nameKey;
            foreach (PipeStructureData iStructure in myList)
            {
                //insert to handle dictionary 
                if (!Information.IsNothing(iStructure.Handle))
                {
                    // Only the first structure with a given handle is indexed and reported.
                    if (!myDictHandle.ContainsKey(iStructure.Handle.ToString()))
                    {
                        myDictHandle.Add(iStructure.Handle.ToString(), iStructure);
                        handleList.Add(iStructure.Handle.ToString());
                    }
                }
                //insert to name dictionary
                if (!Information.IsNothing(iStructure.Name))
                {
                    // Pads short names, so "5" becomes "000005". Null names are skipped.
                    nameKey = AddLeadingZeros(iStructure.Name, 6);
                    if (!myDictName.ContainsKey(nameKey))
                    {
                        myDictName.Add(nameKey, iStructure);
                        nameList.Add(nameKey);
                    }
                }
            }
        }

        /// <summary>
        /// Takes the padded key, for example "000005" rather than "5". A miss returns the cleared
        /// record with Handle -1.
        /// </summary>
        public PipeStructureData GetStructureByName(string strName)
        {
            Clear();
            if(myDictName.ContainsKey(strName))
            {
                myData = myDictName[strName];
            }
            return myData;
        }
        /// <summary>
        /// Clears before searching, so a miss does not return the structure loaded before.
        /// </summary>
        public PipeStructureData GetStructureByHandle(string strHandle)
        {
            Clear();
            if (myDictHandle.ContainsKey(strHandle))
            {
                myData = myDictHandle[strHandle];
            }
            return myData;
        }
        public PipeStructureData GetStructureByHandle(long handle)
        {
            return GetStructureByHandle(handle.ToString());
        }

        /// <summary>
        /// Resets the listed fields of the current record, with Handle -1 meaning none loaded.
        /// PayItems, PayItemName, Material, Thickness, the lowest-pipe values and HasSumpError are
        /// not reset here, so after a miss they keep what the last loaded record held.
        /// </summary>
        public void Clear()
        {
            myData.NetworkName = "";
            myData.Name = "";
            myData.Handle = -1;
            myData.Count = 0;
            myData.Depth = 0;
            myData.GrateElevation = 0;
            myData.InvertElevation = 0;
            myData.isLeftOffset = false;
            myData.JointTies = 0;
            myData.Offset = 0;
            myData.PayItemDescription = "";
            myData.PayItemID = "";
            myData.RefAlignment = "";
            myData.RefAlgDescription = "";
            myData.RefStation = 0;
            myData.RefStationEQ = "";
            myData.AdjustmentFactor = 0.0;
            

        }

        /// <summary>
        /// Creates the list on first use, and returns false only if the add throws.
        /// </summary>
        public bool AddStructure(PipeStructureData iStruct)
        {
            if (Information.IsNothing(myList))
            {
                myList = new List<PipeStructureData>();
            }
            try
            {
                myList.Add(iStruct);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// The list is created outside the try. A null argument throws inside the loop and gives
        /// false.
        /// </summary>
        public bool AddStructures(List<PipeStructureData> iStruct)
        {
            if (Information.IsNothing(myList))
            {
                myList = new List<PipeStructureData>();
            }
            try
            {
                foreach (PipeStructureData iStructure in iStruct)
                {
                    myList.Add(iStructure);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Prefixes zeros until the length reaches iLength, and longer strings are returned
        /// unchanged.
        /// </summary>
        public string AddLeadingZeros(string strValue, int iLength)
        {
            while (Strings.Len(strValue) < iLength)
            {
                strValue = "0" + strValue;
            }
            return strValue;
        }

        /// <summary>
        /// Returns the live list, so edits through it change later rebuilds. It is null before any
        /// add or reset.
        /// </summary>
        public List<PipeStructureData> PipeStructures
        {
            get { return myList; }
        }
        public string Name
        {
            get { return myData.Name; }
            set { myData.Name = value; }
        }
        public long Handle
        {
            get { return myData.Handle; }
            set { myData.Handle = value; }
        }
        public string RefAlignment
        {
            get { return myData.RefAlignment; }
            set { myData.RefAlignment = value; }
        }
        public double RefStation
        {
            get { return myData.RefStation; }
            set { myData.RefStation = value; }
        }
        public string RefStationEQ
        {
            get { return myData.RefStationEQ; }
            set { myData.RefStationEQ = value; }
        }
        public double Offset 
        {
            get { return myData.Offset; }
            set { myData.Offset = value; }
        }
        public string PayItemDescription
        {
            get { return myData.PayItemDescription; }
            set { myData.PayItemDescription = value; }
        }
        public string PayItemID
        {
            get { return myData.PayItemID; }
            set { myData.PayItemID = value; }
        }
        public int JointTies
        {
            get { return myData.JointTies; }
            set { myData.JointTies = value; }
        }
        public double GrateElevation
        {
            get { return myData.GrateElevation; }
            set { myData.GrateElevation = value; }
        }
        public double InvertElevation
        {
            get { return myData.InvertElevation; }
            set { myData.InvertElevation = value; }
        }
        public double Depth
        {
            get { return myData.Depth; }
            set { myData.Depth = value; }
        }
        /// <summary>
        /// Returns the current record's list reference, which is shared with the stored structure.
        /// </summary>
        public List<clsPayItems.C3D_PayItemData> PayItems
        {
            get { return myData.PayItems; }
        }
        /// <summary>
        /// A null list is reported as zero through the caught exception.
        /// </summary>
        public int StructureCount
        {
            get
            {
                try
                {
                    return myList.Count;
                }
                catch
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Value type, so each dictionary and list entry is its own copy, while the PayItems list
        /// inside is shared by reference.
        /// </summary>
        public struct PipeStructureData
        {
            public string Name;
            public string NetworkName;
            public string RefAlignment;
            public string RefAlgDescription;
            public double RefStation;
            public string RefStationEQ;
            public double Offset;
            public bool isLeftOffset;
            public List<clsPayItems.C3D_PayItemData> PayItems;
            public string PayItemDescription;
            public string PayItemName;
            public string PayItemID;
            public int JointTies;
            public double GrateElevation;
            public double InvertElevation;
            public double LowestPipeElevation;
            public double LowestPipeWallThickness;
            public double Depth;
            public long Handle;
            public int Count;
            public string Material;
            public double Thickness;
            public double AdjustmentFactor;
            public bool HasSumpError;
        }






        #region IDisposable Support

        /// <summary>
        /// No resources are released. The flag is set on every call.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposedValue)
            {
                if (disposing)
                {

                }
            }
            this.disposedValue = true;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        private bool disposedValue;
        #endregion
    }
}
