/*
 * Keeps a list of pay items (ID, description, unit, point flag, material), a master table loaded
 * from a CSV file, and lookups built from the list. Items are added with AddPayItem or
 * AddPayItems. BuildDictionary then indexes unique IDs into an all-items dictionary and into
 * separate point (structure) and non-point (pipe) dictionaries, with sorted ID lists and a list of
 * material names. Each Get method clears and then fills the single shared myData record, which the
 * ID, Description, Unit, IsPoint and Material properties also read and write, so those properties
 * show the last lookup. A lookup that misses returns the cleared record instead of throwing.
 */
namespace JaldaLor {

    public class clsPayItems : System.IDisposable {

        /// <summary>
        /// NONE is the result whenever an ID's numeric prefix matches no case in PayItemToMaterial.
        /// STEEL_ALUM counts toward both steel and aluminum in the material list.
        /// </summary>
        public enum MaterialID {
            NONE,
            STEEL,
            ALUMINUM,
            CONCRETE,
            POLYETHYLENE,
            STEEL_ALUM,
        }

        /// <summary>
        /// This is a struct, so the Get methods and the PayItems list hand out copies; changing a
        /// returned value does not change the stored item.
        /// </summary>
        public struct C3D_PayItemData {
            public string ID;
            public string Description;
            public bool isPoint;
            public string Unit;
            public MaterialData Material;
        }

        public struct MaterialData {
            public string Name;
            public MaterialID ID;
        }

        /// <summary>
        /// Shared working record. Clear resets it, lookups overwrite it, and LoadPayItemMaster uses
        /// it as scratch space while reading rows.
        /// </summary>
        C3D_PayItemData myData;

        // item list has all possible pay items
        private System.Collections.Generic.List<C3D_PayItemData> myList;
        // item dictionary has pay items which actually exist within current project
        private System.Collections.Generic.Dictionary<string, C3D_PayItemData> myDict;
        /// <summary>
        /// Holds each distinct non-null ID from myList, sorted by BuildDictionary;
        /// PrintReportToArray walks it in that order.
        /// </summary>
        private System.Collections.Generic.List<string> nameList;
        /// <summary>
        /// Items whose isPoint is false, keyed by ID.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, C3D_PayItemData> pipeDict;
        /// <summary>
        /// Items whose isPoint is true, keyed by ID.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, C3D_PayItemData> structDict;
        private System.Collections.Generic.List<string> PipeNameList;
        private System.Collections.Generic.List<string> StructureNameList;

        /// <summary>
        /// Filled only by LoadPayItemMaster. It is null until then and after ResetAll, so
        /// GetItemFromMaster returns a cleared record.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, C3D_PayItemData> masterDict;
        /// <summary>
        /// BuildDictionary only ever adds "ALUMINUM" and "STEEL" here.
        /// </summary>
        private System.Collections.Generic.List<string> MaterialList;

        private System.Collections.Generic.Dictionary<string, MaterialData> matDict;

        /// <summary>
        /// After a reset, lookups return the cleared record until items are added and
        /// BuildDictionary runs again. The master table is dropped too, so it must be loaded again.
        /// </summary>
        public void ResetAll() {
            this.Clear();
            this.myList = new System.Collections.Generic.List<C3D_PayItemData>();
            this.nameList = new System.Collections.Generic.List<string>();
            this.PipeNameList = new System.Collections.Generic.List<string>();
            this.StructureNameList = new System.Collections.Generic.List<string>();
            this.MaterialList = new System.Collections.Generic.List<string>();
            this.myDict = null;
            this.structDict = null;
            this.pipeDict = null;
            this.masterDict = null;
            this.matDict = null;
        }

        /// <summary>
        /// Rebuilds the indexes and then writes one line per distinct ID in sorted order, for
        /// example "521.01, Pipe, LF, False". bool.ToString gives True or False. It leaves myData
        /// holding the last item.
        /// </summary>
        public System.Collections.Generic.List<string> PrintReportToArray() {
            var outArr = new System.Collections.Generic.List<string>();
            this.BuildDictionary();
            foreach (string name in this.nameList) {
                this.GetPayItemByID(name);
                outArr.Add(this.myData.ID + ", " + this.myData.Description + ", " + this.myData.Unit + ", " + this.myData.isPoint.ToString());
            }

            return outArr;
        }

        /// <summary>
        /// Replaces any earlier master table. The first line is read and discarded as a header.
        /// Each later row supplies ID, description and unit in its first three columns, and only
        /// the first row for a given ID is kept. A row with fewer than three fields throws out of
        /// this method, because nothing here catches it.
        /// </summary>
        public bool LoadPayItemMaster(string fileName) {
            if (System.IO.File.Exists(fileName) == false) {
                return false;
            } else {
                this.masterDict = new System.Collections.Generic.Dictionary<string, C3D_PayItemData>();
                string strLine;
                string[] strArr;
                // The parser closes the file when done, also when a short row throws.
                using (var x = new Microsoft.VisualBasic.FileIO.TextFieldParser(fileName)) {
                    x.Delimiters = new string[] { "," };
                    strLine = x.ReadLine();
                    while (x.EndOfData == false) {
                        strArr = x.ReadFields();
                        this.myData.ID = strArr[0];
                        this.myData.Description = strArr[1];
                        this.myData.Unit = strArr[2];
                        // The comparison is on the lowercased unit, so "EACH" or "Each" marks a
                        // point item and "LF" does not.
                        this.myData.isPoint = Microsoft.VisualBasic.Strings.LCase(this.myData.Unit) == "each";
                        this.myData.Material = this.PayItemToMaterial(this.myData.ID);
                        if (this.masterDict.ContainsKey(this.myData.ID) == false) {
                            this.masterDict.Add(this.myData.ID, this.myData);
                        }
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Only the text before the first dot is used. For example, "528.0150" gives 528, which
        /// maps to STEEL. A non-numeric prefix or a number not listed leaves NONE with an empty
        /// name.
        /// </summary>
        private MaterialData PayItemToMaterial(string pItemID) {
            string[] splitStrings;
            MaterialData retVal;
            retVal.Name = "";
            retVal.ID = MaterialID.NONE;
            splitStrings = Microsoft.VisualBasic.Strings.Split(pItemID, ".");
            if (Microsoft.VisualBasic.Information.IsNumeric(splitStrings[0])) {
                switch (System.Convert.ToInt32(splitStrings[0])) {
                    case 521:
                    case 528:
                    case 529:
                        {
                            retVal.Name = "STEEL";
                            retVal.ID = MaterialID.STEEL;
                            break;
                        }

                    case 525:
                        {
                            retVal.Name = "ALUMINUM";
                            retVal.ID = MaterialID.ALUMINUM;
                            break;
                        }

                    case 520:
                    case 527:
                        {
                            retVal.Name = "STEEL_ALUM";
                            retVal.ID = MaterialID.STEEL_ALUM;
                            break;
                        }

                    case 522:
                    case 523:
                        {
                            retVal.Name = "CONCRETE";
                            retVal.ID = MaterialID.CONCRETE;
                            break;
                        }

                    case 530:
                        {
                            retVal.Name = "POLYETHYLENE";
                            retVal.ID = MaterialID.POLYETHYLENE;
                            break;
                        }
                }
            }

            return retVal;
        }

        /// <summary>
        /// The four dictionaries are always replaced. The name lists are rebuilt only when myList
        /// has items, so with an empty or null list the old lists stay. The first item for an ID
        /// wins, and each item goes into either structDict (point) or pipeDict, never both.
        /// </summary>
        public void BuildDictionary() {
            this.myDict = new System.Collections.Generic.Dictionary<string, C3D_PayItemData>();
            this.structDict = new System.Collections.Generic.Dictionary<string, C3D_PayItemData>();
            this.pipeDict = new System.Collections.Generic.Dictionary<string, C3D_PayItemData>();
            this.matDict = new System.Collections.Generic.Dictionary<string, MaterialData>();
            if (Microsoft.VisualBasic.Information.IsNothing(this.myList)) {
            } else if (this.myList.Count == 0) {
            } else {
                this.nameList = new System.Collections.Generic.List<string>();
                this.StructureNameList = new System.Collections.Generic.List<string>();
                this.PipeNameList = new System.Collections.Generic.List<string>();
                this.MaterialList = new System.Collections.Generic.List<string>();
                foreach (C3D_PayItemData item in this.myList) {
                    var currItem = item;
                    // Null IDs are skipped, but an empty-string ID is indexed like any other.
                    if (!Microsoft.VisualBasic.Information.IsNothing(currItem.ID)) {
                        if (this.myDict.ContainsKey(currItem.ID) == false) {
                            this.myDict.Add(currItem.ID, currItem);
                            this.nameList.Add(currItem.ID);
                            if (currItem.isPoint == true) {
                                if (this.structDict.ContainsKey(currItem.ID) == false) {
                                    this.StructureNameList.Add(currItem.ID);
                                    this.structDict.Add(currItem.ID, currItem);
                                }
                            } else
                              if (this.pipeDict.ContainsKey(currItem.ID) == false) {
                                this.PipeNameList.Add(currItem.ID);
                                this.pipeDict.Add(currItem.ID, currItem);
                            }

                            // CONCRETE, POLYETHYLENE and NONE add nothing to the material list.
                            switch (currItem.Material.ID) {
                                case MaterialID.STEEL_ALUM: {
                                        if (this.MaterialList.Contains("ALUMINUM") == false)
                                            this.MaterialList.Add("ALUMINUM");
                                        if (this.MaterialList.Contains("STEEL") == false)
                                            this.MaterialList.Add("STEEL");
                                        break;
                                    }

                                case MaterialID.ALUMINUM: {
                                        if (this.MaterialList.Contains("ALUMINUM") == false)
                                            this.MaterialList.Add("ALUMINUM");
                                        break;
                                    }

                                case MaterialID.STEEL: {
                                        if (this.MaterialList.Contains("STEEL") == false)
                                            this.MaterialList.Add("STEEL");
                                        break;
                                    }
                            }
                        }
                    }
                }

                // Sorting uses default string order, so "10.1" sorts before "9.1".
                if (this.nameList.Count > 1) {
                    this.nameList.Sort();
                }

                if (this.PipeNameList.Count > 1) {
                    this.PipeNameList.Sort();
                }

                if (this.StructureNameList.Count > 1) {
                    this.StructureNameList.Sort();
                }

                if (this.MaterialList.Count > 1) {
                    this.MaterialList.Sort();
                }
            }
        }

        /// <summary>
        /// If LoadPayItemMaster has not run, masterDict is null; the ContainsKey call then throws,
        /// and the catch returns the cleared record.
        /// </summary>
        public C3D_PayItemData GetItemFromMaster(string ID) {
            this.Clear();
            try {
                if (this.masterDict.ContainsKey(ID))
                    this.myData = this.masterDict[ID];
            } catch {
            }

            return this.myData;
        }

        /// <summary>
        /// BuildDictionary must have run first; until then myDict is null and every ID misses.
        /// </summary>
        public C3D_PayItemData GetPayItemByID(string ID) {
            this.Clear();
            try {
                if (this.myDict.ContainsKey(ID))
                    this.myData = this.myDict[ID];
            } catch {
            }

            return this.myData;
        }

        /// <summary>
        /// Finds only non-point items; a point ID returns the cleared record.
        /// </summary>
        public C3D_PayItemData GetPipePayItemByID(string ID) {
            this.Clear();
            try {
                if (this.pipeDict.ContainsKey(ID)) {
                    this.myData = this.pipeDict[ID];
                }
            } catch {
            }

            return this.myData;
        }

        /// <summary>
        /// Finds only point items; a non-point ID returns the cleared record.
        /// </summary>
        public C3D_PayItemData GetStructurePayItemByID(string ID) {
            this.Clear();
            try {
                if (this.structDict.ContainsKey(ID)) {
                    this.myData = this.structDict[ID];
                }
            } catch {
            }

            return this.myData;
        }

        /// <summary>
        /// A miss gives a material with an empty name and NONE.
        /// </summary>
        public MaterialData GetMaterialByID(string ID) {
            this.Clear();
            try {
                if (this.myDict.ContainsKey(ID)) {
                    this.myData = this.myDict[ID];
                }
            } catch {
            }

            return this.myData.Material;
        }

        /// <summary>
        /// The match is a case-insensitive substring test on the description. For an unknown ID the
        /// description is "", so the result is false.
        /// </summary>
        public bool IsCatchBasin(string ID) {
            this.myData = this.GetPayItemByID(ID);
            return Microsoft.VisualBasic.Strings.InStr(this.myData.Description, "CATCH BASIN", Microsoft.VisualBasic.CompareMethod.Text) > 0;
        }

        public bool IsVariableSpecial(string ID) {
            this.myData = this.GetPayItemByID(ID);
            return Microsoft.VisualBasic.Strings.InStr(this.myData.Description, "VARIABLE SPECIAL", Microsoft.VisualBasic.CompareMethod.Text) > 0;
        }

        public bool IsVariableTee(string ID) {
            this.myData = this.GetPayItemByID(ID);
            return Microsoft.VisualBasic.Strings.InStr(this.myData.Description, "VARIABLE TEE", Microsoft.VisualBasic.CompareMethod.Text) > 0;
        }

        /// <summary>
        /// Uses the ID text alone, not any stored item. For example, "611.811" lies inside the open
        /// range and gives true, while "611.81" and non-numeric IDs give false.
        /// </summary>
        public bool IsAdjustingCover(string ID) {
            if (Microsoft.VisualBasic.Information.IsNumeric(ID) == false)
                return false;
            var numID = System.Convert.ToDouble(ID);
            return numID > 611.8104999 & numID < 611.8115999;
        }

        /// <summary>
        /// Text comparison ignores case, so "APRON" in a description also matches.
        /// </summary>
        public bool IsApron(string ID) {
            this.myData = this.GetPayItemByID(ID);
            return Microsoft.VisualBasic.Strings.InStr(this.myData.Description, "Apron", Microsoft.VisualBasic.CompareMethod.Text) > 0;
        }

        /// <summary>
        /// This is an exact name match ignoring case, so a STEEL_ALUM item gives false here and
        /// true only from IsSteelOrAluminum.
        /// </summary>
        public bool IsSteel(string ID) {
            this.myData = this.GetPayItemByID(ID);
            return Microsoft.VisualBasic.Strings.StrComp(this.myData.Material.Name, "STEEL", Microsoft.VisualBasic.CompareMethod.Text) == 0;
        }

        public bool IsAluminum(string ID) {
            this.myData = this.GetPayItemByID(ID);
            return Microsoft.VisualBasic.Strings.StrComp(this.myData.Material.Name, "ALUMINUM", Microsoft.VisualBasic.CompareMethod.Text) == 0;
        }

        public bool IsConcrete(string ID) {
            this.myData = this.GetPayItemByID(ID);
            return Microsoft.VisualBasic.Strings.StrComp(this.myData.Material.Name, "CONCRETE", Microsoft.VisualBasic.CompareMethod.Text) == 0;
        }

        public bool IsPolyethelene(string ID) {
            this.myData = this.GetPayItemByID(ID);
            return Microsoft.VisualBasic.Strings.StrComp(this.myData.Material.Name, "POLYETHYLENE", Microsoft.VisualBasic.CompareMethod.Text) == 0;
        }

        public bool IsSteelOrAluminum(string ID) {
            this.myData = this.GetPayItemByID(ID);
            return Microsoft.VisualBasic.Strings.StrComp(this.myData.Material.Name, "STEEL_ALUM", Microsoft.VisualBasic.CompareMethod.Text) == 0;
        }

        /// <summary>
        /// Fields are reset to empty strings rather than null, which lets the Is checks run on a
        /// missed lookup without failing.
        /// </summary>
        public void Clear() {
            this.myData.ID = "";
            this.myData.Description = "";
            this.myData.isPoint = false;
            this.myData.Unit = "";
            this.myData.Material.Name = "";
            this.myData.Material.ID = MaterialID.NONE;
        }

        /// <summary>
        /// Creates the list on first use. Items are not searchable until BuildDictionary runs.
        /// Duplicate IDs are kept in the list, but only the first one is indexed.
        /// </summary>
        public bool AddPayItem(C3D_PayItemData pItem) {
            if (Microsoft.VisualBasic.Information.IsNothing(this.myList)) {
                this.myList = new System.Collections.Generic.List<C3D_PayItemData>();
            }

            try {
                this.myList.Add(pItem);
                return true;
            } catch {
                return false;
            }
        }

        /// <summary>
        /// A null argument throws inside the try and returns false. If a failure happens partway,
        /// items added before it stay in the list.
        /// </summary>
        public bool AddPayItems(System.Collections.Generic.List<C3D_PayItemData> pItems) {
            if (Microsoft.VisualBasic.Information.IsNothing(this.myList)) {
                this.myList = new System.Collections.Generic.List<C3D_PayItemData>();
            }

            try {
                foreach (C3D_PayItemData item in pItems)
                    this.myList.Add(item);
                return true;
            } catch (System.Exception ex) {
                System.Diagnostics.Debug.Print(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns the internal list itself, so changes made through it affect this object.
        /// </summary>
        public System.Collections.Generic.List<C3D_PayItemData> PayItems => this.myList;

        /// <summary>
        /// Reads and writes the shared record, so a later lookup overwrites any value set here.
        /// </summary>
        public string ID {
            get => this.myData.ID;
            set => this.myData.ID = value;
        }

        public string Description {
            get => this.myData.Description;
            set => this.myData.Description = value;
        }

        public bool IsPoint {
            get => this.myData.isPoint;
            set => this.myData.isPoint = value;
        }

        public string Unit {
            get => this.myData.Unit;
            set => this.myData.Unit = value;
        }

        public MaterialData Material {
            get => this.myData.Material;
            set => this.myData.Material = value;
        }

        /// <summary>
        /// Counts every entry, duplicates included. A null list makes Count throw, and the catch
        /// turns that into 0.
        /// </summary>
        public int Total {
            get {
                try {
                    return this.myList.Count;
                } catch {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Counts non-point entries in myList, duplicates included, so it can exceed
        /// PipeNameList.Count.
        /// </summary>
        public int TotalPipes {
            get {
                try {
                    int count = 0;
                    foreach (C3D_PayItemData currItem in this.myList) {
                        if (currItem.isPoint == false) {
                            count += 1;
                        }
                    }

                    return count;
                } catch {
                    return 0;
                }
            }
        }

        public int TotalStructures {
            get {
                try {
                    int count = 0;
                    foreach (C3D_PayItemData currItem in this.myList) {
                        if (currItem.isPoint == true) {
                            count += 1;
                        }
                    }

                    return count;
                } catch {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Rebuilds all indexes on every read and returns the internal list.
        /// </summary>
        public System.Collections.Generic.List<string> PipePayItemIDs {
            get {
                this.BuildDictionary();
                return this.PipeNameList;
            }
        }

        public System.Collections.Generic.List<string> StructurePayItemIDs {
            get {
                this.BuildDictionary();
                return this.StructureNameList;
            }
        }

        /// <summary>
        /// Does not rebuild anything, so it shows the result of the last BuildDictionary. It is
        /// null until ResetAll or a BuildDictionary with items has run.
        /// </summary>
        public System.Collections.Generic.List<string> Materials => this.MaterialList;

        #region "IDisposable Support"
        // To detect redundant calls
        private bool disposedValue;

        /// <summary>
        /// This class holds no stream or handle, so disposing only sets the flag.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (!this.disposedValue) {
                if (disposing) {
                }
            }

            this.disposedValue = true;
        }

        public void Dispose() {
            this.Dispose(true);
        }
        #endregion
    }
}
