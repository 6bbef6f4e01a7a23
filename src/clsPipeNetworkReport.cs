/*
 * Collects pipe records, indexes them by handle and by zero-padded name, and turns them into
 * comma-separated report lines. Pipes go into myList through AddPipe or AddPipes. BuildDictionary
 * rebuilds both lookup dictionaries and the ordered key lists from that list on every call to
 * GetNames, GetHandles or PrintReportToArray, so lookups see only pipes added before the last such
 * call. A lookup clears the shared current record myData, then copies the matching pipe into it,
 * and the single-value properties read and write that current record. ResetAll discards
 * everything, and the lookup methods need the dictionaries built before they run.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;

namespace JaldaLor
{
    public class clsPipeNetworkReport : IDisposable
    {
        /// <summary>
        /// The current record. Lookups load a copy of a stored pipe here, and the Name, Handle and
        /// other properties read and write it. Because PipeData is a struct, changing this copy
        /// does not change the entry in myList.
        /// </summary>
        private PipeData myData = new PipeData();
        /// <summary>
        /// Pipes in the order they were added, duplicates included. It is null until AddPipe,
        /// AddPipes or ResetAll creates it.
        /// </summary>
        private List<PipeData> myList;
        /// <summary>
        /// Keyed by the pipe name padded to six characters with leading zeros. Only BuildDictionary
        /// fills this and the handle dictionary.
        /// </summary>
        private Dictionary<string, PipeData> myDictName;
        private Dictionary<string, PipeData> myDictHandle;
        /// <summary>
        /// Handle keys in first-seen order, which sets the order of the report lines.
        /// </summary>
        private List<string> handleList;
        private List<string> nameList;

        /// <summary>
        /// Starts over with empty lists and a blank current record. The dictionaries become null,
        /// so a rebuild must happen before any lookup.
        /// </summary>
        public void ResetAll()
        {
            Clear();
            myList = new List<PipeData>();
            nameList = new List<string>();
            handleList = new List<string>();
            myDictHandle = null;
            myDictName = null;
        }
        /// <summary>
        /// Rebuilds the indexes and writes one line per distinct handle as handle, RefAlignment,
        /// PayItemID, PayItemDescription, Quantity. For example, handle 512 on alignment ML with ID
        /// A1, description Pipe and quantity 24.5 gives "512, ML, A1, Pipe, 24.5". Afterwards
        /// myData holds the last pipe listed.
        /// </summary>
        public List<string> PrintReportToArray()
        {
            List<string> iList = new List<string>();

            BuildDictionary();
            foreach(string I in handleList)
            {
                // Loads the pipe into myData, and the next line reads the fields from there rather
                // than from the returned value.
                GetPipeByHandle(I);
                iList.Add(I + ", " + myData.RefAlignment + ", " + myData.PayItemID + ", " + myData.PayItemDescription + ", " + myData.Quantity.ToString());
            }
            return iList;
        }
        /// <summary>
        /// Returns the padded name keys. Each call replaces the list, so a list returned earlier
        /// does not pick up pipes added later.
        /// </summary>
        public List<string> GetNames()
        {
            BuildDictionary();
            return nameList;
        }
        public List<string> GetHandles()
        {
            BuildDictionary();
            return handleList;
        }
        /// <summary>
        /// Recreates both dictionaries and both key lists from myList. The loop needs myList to
        /// exist, so at least one add or ResetAll must come first.
        /// </summary>
        private void BuildDictionary()
        {
            myDictName = new Dictionary<string, PipeData>();
            myDictHandle = new Dictionary<string, PipeData>();
            handleList = new List<string>();
            nameList = new List<string>();

            string nameKey;         
            foreach(PipeData iPipe in myList)
            {
                //insert to handle dictionary 
                if(!Information.IsNothing(iPipe.Handle))
                {
                    // The first pipe with a given handle wins, and later pipes with the same
                    // handle are neither indexed nor reported.
                    if(!myDictHandle.ContainsKey(iPipe.Handle.ToString()))
                    {
                        myDictHandle.Add(iPipe.Handle.ToString(), iPipe);
                        handleList.Add(iPipe.Handle.ToString());
                    }
                }
                //insert to name dictionary
                if (!Information.IsNothing(iPipe.Name))
                {
                    // Short names are left-padded, so "12" becomes "000012", while names of six or
                    // more characters stay as they are. Null names are skipped, but an empty name
                    // becomes "000000".
                    nameKey = AddLeadingZeros(iPipe.Name, 6);
                    if (!myDictName.ContainsKey(nameKey))
                    {
                        myDictName.Add(nameKey, iPipe);
                        nameList.Add(nameKey);
                    }
                }
            }
        }

        /// <summary>
        /// Expects the padded key as stored by BuildDictionary, so "12" finds nothing while
        /// "000012" does. On a miss the cleared record comes back with Handle -1 and empty strings.
        /// </summary>
        public PipeData GetPipeByName(string strName)
        {
            Clear();
            if (myDictName.ContainsKey(strName))
            {
                myData = myDictName[strName];
            }
            return myData;
        }
        public PipeData GetPipeByHandle(string strHandle)
        {
            // Clearing first means a miss returns the blank record instead of the pipe loaded
            // before.
            Clear();
            if (myDictHandle.ContainsKey(strHandle) )
            {
                myData = myDictHandle[strHandle];
            }
            return myData;
        }
        /// <summary>
        /// Converts the number to the same decimal text used as the dictionary key.
        /// </summary>
        public PipeData GetPipeByHandle(long handle)
        {
            return GetPipeByHandle(handle.ToString());
        }

        /// <summary>
        /// Resets the current record in place to blanks, zeros and Handle -1, which marks that no
        /// pipe is loaded. Stored pipes in myList are not touched.
        /// </summary>
        public void Clear()
        {
            myData.DischargeElevation = 0.0;
            myData.EndOffset = 0.0;
            myData.EndStation = 0.0;
            myData.EndStructure = "";
            myData.InletElevation = 0.0;
            myData.Material = "";
            myData.MidStationEQ = "";
            myData.Name = "";
            myData.NetworkName = "";
            myData.PayItemDescription = "";
            myData.PayItemID = "";
            myData.PayItems = null;
            myData.Quantity = 0.0;
            myData.RefAlignment = "";
            myData.RefAlgDescription = "";
            myData.Slope = 0.0;
            myData.StartOffset = 0.0;
            myData.StartStation = 0.0;
            myData.StartStructure = "";
            myData.Thickness = 0.0;
            myData.Handle = -1;
            myData.IsCrossDrain = false;
            myData.CulvertLocation = "";
        }

        /// <summary>
        /// Creates the list on first use, and returns false only if the add throws.
        /// </summary>
        public bool AddPipe(PipeData iPipe)
        {
            if (Information.IsNothing(myList))
            {
                myList = new List<PipeData>();
            }
            try
            {
                myList.Add(iPipe);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Appends the pipes in order. A null argument makes the loop throw, which is caught and
        /// reported as false.
        /// </summary>
        public bool AddPipes(List<PipeData> iPipes)
        {
            try
            {
                if(Information.IsNothing(myList))
                {
                    myList = new List<PipeData>();
                }
                foreach(PipeData iPipe in iPipes)
                {
                    myList.Add(iPipe);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Prefixes zeros until the length reaches iLength. A string already that long, or a length
        /// of zero or less, comes back unchanged.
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
        /// Returns the live list, so changes made through it affect later rebuilds. It is null
        /// before any add or reset.
        /// </summary>
        public List<PipeData> Pipes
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
        public string StartStructure
        {
            get { return myData.StartStructure; }
            set { myData.StartStructure = value; }
        }
        public string EndStructure
        {
            get { return myData.EndStructure; }
            set { myData.EndStructure = value; }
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
        public double InletElevation
        {
            get { return myData.InletElevation; }
            set { myData.InletElevation = value; }
        }
        public double DischargeElevation
        {
            get { return myData.DischargeElevation; }
            set { myData.DischargeElevation = value; }
        }
        public double Slope
        {
            get { return myData.Slope; }
            set { myData.Slope = value; }
        }
        /// <summary>
        /// Read-only here. The list reference is shared with the stored pipe, unlike the struct's
        /// value fields.
        /// </summary>
        public List<clsPayItems.C3D_PayItemData> PayItems
        {
            get { return myData.PayItems; }
        }
        /// <summary>
        /// When the list is null, Count throws and the catch reports zero.
        /// </summary>
        public int PipeCount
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
        /// Value type, so assignments and dictionary reads copy it, and the same pipe in myList and
        /// in each dictionary is a separate copy.
        /// </summary>
        public struct PipeData
        {
            public string Name;
            public string NetworkName;
            public string RefAlignment;
            public string RefAlgDescription;
            public double StartStation;
            public double EndStation;
            public string MidStationEQ;
            public double StartOffset;
            public double EndOffset;
            public string StartStructure;
            public string EndStructure;
            public List<clsPayItems.C3D_PayItemData> PayItems;
            public string PayItemDescription;
            public string PayItemID;
            public double InletElevation;
            public double DischargeElevation;
            public double Slope;
            public long Handle;
            public double Quantity;
            public string Material;
            public double Thickness;
            public string CulvertLocation;
            public bool IsCrossDrain;
        }

        /// <summary>
        /// Writing the location also recomputes IsCrossDrain, so the two stay in step only when set
        /// through this property.
        /// </summary>
        public string CulvertLocation
        {
            get { return myData.CulvertLocation; }
            set {
                myData.CulvertLocation = value;
                myData.IsCrossDrain = IsCrossDrainLocation(value);
            }
        }
        /// <summary>
        /// Loaded records keep the IsCrossDrain value they were stored with, because only the
        /// CulvertLocation setter recomputes it.
        /// </summary>
        public bool IsCrossDrain
        {
            get { return myData.IsCrossDrain; }
        }
        /// <summary>
        /// Blank text and the words Undefined, Cross Drain and CrossDrain, compared without regard
        /// to case, count as a cross drain: "cross drain" gives true and "Median" gives false. Only
        /// the blank test trims, so " Cross Drain" with a leading space gives false.
        /// </summary>
        private bool IsCrossDrainLocation(string CulvertLocation)
        {
            if (Strings.Len(Strings.Trim(CulvertLocation)) == 0)
            {
                return true;
                //is cross drain since non-defined
            }
            else if (Strings.StrComp(CulvertLocation, "Undefined", Microsoft.VisualBasic.CompareMethod.Text) == 0)
            {
                return true;
                //is cross drain since non-defined
            }
            else if (Strings.StrComp(CulvertLocation, "Cross Drain", Microsoft.VisualBasic.CompareMethod.Text) == 0)
            {
                return true;
                //is cross drain
            }
            else if (Strings.StrComp(CulvertLocation, "CrossDrain", Microsoft.VisualBasic.CompareMethod.Text) == 0)
            {
                return true;
                //is cross drain
            }
            return false;
        }




        #region IDisposable Support

        /// <summary>
        /// No resources are released. The flag is set on every call, so repeated calls behave the
        /// same.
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
