/*
 * Reads an earthwork XML export into per-section material areas and writes a detail CSV in which
 * most cells hold spreadsheet formulas. The node getters are meant to be chained:
 * GetNode_Alignment finds the Alignment element under the document root, and GetNode_CrossSections
 * finds that element's CrossSects child. ProcessCrossSections then walks each CrossSect under
 * CrossSects. For each one it calls CrossSectionAttributes to fill an XSectionData and
 * OffsetToStationFormat to build the row's station label. The attribute readers return values
 * through ref parameters. Failures are reported as null, false or an empty string after a Debug
 * message rather than by throwing.
 */
using System;
using Microsoft.VisualBasic;
using System.Diagnostics;
using System.Xml;
using System.Globalization;
using System.IO.MemoryMappedFiles;
using System.Xml.XPath;
using static JaldaLor.AppConstants;



namespace JaldaLor
{
  /// <summary>
  /// An instance holds only the message fields below, so one instance can be reused for several
  /// documents in turn. Dispose only records that it was called.
  /// </summary>
  public class clsEarthworkXML : IDisposable
  {
    /// <summary>
    /// Both column structs are static, so every instance and every caller shares the same copy.
    /// </summary>
    public static XLColumns_Detail colDetail;
    public static XLColumns_Summary colSummary;


    /// <summary>
    /// Holds the same three values that AlignmentAttributes returns through its ref parameters:
    /// name, start station and end station.
    /// </summary>
    public struct AlignmentInformation
    {
      public string algName;
      public double dStartingStation;
      public double dEndingStation;
    }

    /// <summary>
    /// Gives the position of each cell in a detail row. ProcessCrossSections fills astrOut[0]
    /// through astrOut[22] in exactly this order, so LastColumn (22) plus one is the 23-cell row
    /// width.
    /// </summary>
    public enum ColumnIDs_Detail
    {
      cStation = 0,
      cRealStation,
      cDistance,
      cAreaCut,
      cAreaSalvaged,
      cAreaFill,
      cAreaMarshExc,
      cAreaRockExc,
      cAreaEBS,
      cVolCut,
      cVolSalvaged,
      cVolFill,
      cVolMarshExc,
      cVolRockExc,
      cVolEBS,
      cExpandedCut,
      cExpandedFill,
      cExpandedMarshBackFill,
      cExpandedRock,
      cExpandedEBSBackfill,
      cReducedMarshInFill,
      cReducedEBSInFill,
      cMassOrd,
      /// <summary>
      /// LastColumn shares the value 22 with cMassOrd, so a switch over this enum cannot list both
      /// as separate case labels.
      /// </summary>
      LastColumn = cMassOrd
    }

    /// <summary>
    /// Lists the summary sheet columns, numbered 0 to 19, with LastColumn equal to cComment.
    /// </summary>
    public enum ColumnIDs_Summary
    {
      cDivision = 0,
      cStation,
      cLocation,
      cVolCut,
      cVolEBS,
      cVolSalvaged,
      cVolMaterial,
      cVolMarshExc,
      cVolRockExc,
      cReducedMarshInFill,
      cReducedEBSInFill,
      cExpandedMarshBackFill,
      cExpandedEBSBackfill,
      cExpandedRock,
      cUnexpandedFill,
      cExpandedFill,
      cMassOrd,
      cWaste,
      cBorrow,
      cComment,
      LastColumn = cComment
    }

    /// <summary>
    /// Holds the name, area and volume read from the attributes of a single MaterialCrossSect
    /// element.
    /// </summary>
    public struct MaterialData
    {
      public string mName;
      public double mArea;
      public double mVolume;
    }

    /// <summary>
    /// Has one string per ColumnIDs_Detail member, in the same order and with the same names,
    /// including LastColumn.
    /// </summary>
    public struct XLColumns_Detail
    {
      public string cStation;
      public string cRealStation;
      public string cDistance;
      public string cAreaCut;
      public string cAreaSalvaged;
      public string cAreaFill;
      public string cAreaMarshExc;
      public string cAreaRockExc;
      public string cAreaEBS;
      public string cVolCut;
      public string cVolSalvaged;
      public string cVolFill;
      public string cVolMarshExc;
      public string cVolRockExc;
      public string cVolEBS;
      public string cExpandedCut;
      public string cExpandedFill;
      public string cExpandedMarshBackFill;
      public string cExpandedRock;
      public string cExpandedEBSBackfill;
      public string cReducedMarshInFill;
      public string cReducedEBSInFill;
      public string cMassOrd;
      public string LastColumn;
    }

    /// <summary>
    /// Has one string per ColumnIDs_Summary member, in the same order and with the same names.
    /// </summary>
    public struct XLColumns_Summary
    {
      public string cDivision;
      public string cStation;
      public string cLocation;
      public string cVolCut;
      public string cVolEBS;
      public string cVolSalvaged;
      public string cVolMaterial;
      public string cVolMarshExc;
      public string cVolRockExc;
      public string cReducedMarshInFill;
      public string cReducedEBSInFill;
      public string cExpandedMarshBackFill;
      public string cExpandedEBSBackfill;
      public string cExpandedRock;
      public string cUnexpandedFill;
      public string cExpandedFill;
      public string cMassOrd;
      public string cWaste;
      public string cBorrow;
      public string cComment;
      public string LastColumn;
    }

    /// <summary>
    /// Filled by CrossSectionAttributes. The four identity fields come from the CrossSect
    /// attributes. EBS, Embankment, MarshBackfill and both subgrade entries are copied whole from
    /// MaterialCrossSect elements. Common, MarshExc and RockExc receive only a derived area and a
    /// name.
    /// </summary>
    public struct XSectionData
    {
      public string xName;
      public int xNumber;
      public double xStation;
      public double xStationEq;
      public MaterialData xMaterial_Common;
      public MaterialData xMaterial_EBS;
      public MaterialData xMaterial_RockExc;
      public MaterialData xMaterial_Embankment;
      public MaterialData xMaterial_MarshBackfill;
      public MaterialData xMaterial_MarshExc;
      public MaterialData xMaterial_CutSubgrade;
      public MaterialData xMaterial_EmbankmentSubgrade;
    }

    /// <summary>
    /// Has the same shape as the three outputs of CrossSectionsAttributes: name, start station and
    /// end station.
    /// </summary>
    public struct XSectionsData
    {
      public string xName;
      public double xStartingStation;
      public double xEndingStation;
    }


    /// <summary>
    /// These fields are set inside the methods and printed with the class name in Debug messages.
    /// They are instance state, so each call overwrites the values left by the previous call.
    /// </summary>
    private string strMessage;
    private string myName;
    private string myClassName;
    #region "Constructors / Destructors"

    /// <summary>
    /// myClassName is the only field given a value here; the others stay null until a method sets
    /// them.
    /// </summary>
    public clsEarthworkXML()
    {
      myClassName = "clsEarthworkXML";
    }

    #endregion "Constructors / Destructors"

    #region "Public Functions"

    /// <summary>
    /// Get a node based on searching for tag name: <Alignment>...</Alignment>
    /// </summary>
    /// <param name="xmlDoc"></param>
    /// <returns></returns>
    public XmlNode GetNode_Alignment(XmlDocument xmlDoc)
    {
      myName = "GetNode_Alignment";

      if (xmlDoc is null)
      {
        strMessage = "No xmlDoc Object";
        System.Diagnostics.Debug.Print(strMessage + " - " + myClassName + "." + myName);
        return null;
      }


      XmlNode myNode = null;
      XmlNodeList nodeList;
      try
      {
        // An absolute path only matches Alignment elements that are direct children of an
        // AeccEarthworkXML root element; any other root gives an empty list, and the method then
        // returns null.
        nodeList = xmlDoc.SelectNodes("/AeccEarthworkXML/Alignment");
        if (nodeList is null)
        {
          return null;
        }

        for (int i = 0, loopTo = nodeList.Count - 1; i <= loopTo; i++)
        {
          myNode = nodeList[i];
          // Returns the first Alignment that has children. An empty Alignment element is skipped,
          // and when there are several candidates the later ones are never examined.
          if (Strings.LCase(myNode.Name) == "alignment" & myNode.HasChildNodes)
          {
            return myNode;
          }
        }

        // If we got here, no matching node was found - Find returns Null
        return null;
      }

      catch (Exception ex)
      {
        System.Diagnostics.Debug.Print("Exception: " + ex.Message + " - " + myClassName + "." + myName);
        return null;
      }
      finally
      {
        // Setting the locals to null in finally does not change a value that return has already
        // chosen.
        myNode = null;
        nodeList = null;
      }
    }

    /// <summary>
    /// Get a node based on searching for tag name: <xCrossSects>...</xCrossSects>
    /// </summary>
    /// <param name="algNode"></param>
    /// <returns></returns>
    public XmlNode GetNode_CrossSections(XmlNode algNode)
    {
      myName = "GetNode_Alignment";

      if (algNode is null)
      {
        strMessage = "No Alignment XML Node";
        System.Diagnostics.Debug.Print(strMessage + " - " + myClassName + "." + myName);
        return null;
      }

      XmlNode myNode = null;
      try
      {
        if (!algNode.HasChildNodes)
        {
          strMessage = "Alignment XML Node has no children";
          System.Diagnostics.Debug.Print(strMessage + " - " + myClassName + "." + myName);
          return null;
        }

        // Only direct children are scanned. LCase makes the name test case-insensitive, so
        // CROSSSECTS also matches. A CrossSects element without children is passed over.
        for (int i = 0, loopTo = algNode.ChildNodes.Count - 1; i <= loopTo; i++)
        {
          myNode = algNode.ChildNodes[i];
          if (Strings.LCase(myNode.Name) == "crosssects" & myNode.HasChildNodes)
          {
            return myNode;
          }
        }

        // If we got here, no matching node was found so Nothing (Null) is returned
        return null;
      }

      catch (Exception ex)
      {
        System.Diagnostics.Debug.Print("Exception: " + ex.Message + " - " + myClassName + "." + myName);
        return myNode;
      }
      finally
      {
        myNode = null;
      }
    }

    /// <summary>
    /// Get a node based on searching for tag name: <xCrossSects>...</xCrossSects>
    /// </summary>
    /// <param name="xSectionsNode"></param>
    /// <returns></returns>
    public XmlNode GetNode_CrossSection(XmlNode xSectionsNode)
    {
      myName = "GetNode_Alignment";

      if (xSectionsNode is null)
      {
        strMessage = "No Sections XML Node";
        System.Diagnostics.Debug.Print(strMessage + " - " + myClassName + "." + myName);
        return null;
      }

      XmlNode myNode = null;
      try
      {
        if (!xSectionsNode.HasChildNodes)
        {
          strMessage = "Sections XML Node has no children";
          System.Diagnostics.Debug.Print(strMessage + " - " + myClassName + "." + myName);
          return null;
        }

        // Returns just one section. ProcessCrossSections does not use this method; it walks every
        // child itself.
        for (int i = 0, loopTo = xSectionsNode.ChildNodes.Count - 1; i <= loopTo; i++)
        {
          myNode = xSectionsNode.ChildNodes[i];
          // The first CrossSect child is the first cross section.
          if (Strings.LCase(myNode.Name) == "crosssect" & myNode.HasChildNodes)
          {
            return myNode;
          }
        }

        // If we got here, no matching node was found so Nothing (Null) is returned
        return null;
      }
      catch (Exception ex)
      {
        System.Diagnostics.Debug.Print("Exception: " + ex.Message + " - " + myClassName + "." + myName);
        return null;
      }
      finally
      {
        myNode = null;
      }
    }

    /// <summary>
    /// Get the attributes (as a structure) for a Civil 3D XSection XML
    /// </summary>
    /// <param name="xSectNode"></param>
    /// <param name="xSectAttrib"></param>
    /// <returns></returns>
    public bool CrossSectionAttributes(XmlNode xSectNode, ref XSectionData xSectAttrib)
    {
      myName = "GetNode_Alignment";
      // These five locals collect material areas that are not stored directly. After the material
      // loop they feed the derived Common, MarshExc and RockExc areas, and each stays 0 when its
      // material is absent.
      MaterialData dAttrib = default;
      double dCutCommon = 0d;
      double dCutMarshExcLimits = 0d;
      double dCutMarshBottom = 0d;
      double dMarshExc = 0d;
      double dRockExc = 0d;
      // The identity fields are reset before any check, so a false return leaves them at empty, 0
      // and -1. The eight material fields are not reset here, which is why ProcessCrossSections
      // clears them before each call.
      xSectAttrib.xName = "";
      xSectAttrib.xNumber = 0;
      xSectAttrib.xStation = -1d;
      xSectAttrib.xStationEq = -1d;

      if (xSectNode is null)
      {
        strMessage = "No Section XML Node";
        System.Diagnostics.Debug.Print(strMessage + " - " + myClassName + "." + myName);
        return false;
      }

      XmlAttributeCollection xAttribCol;
      XmlAttribute xAttrib;
      XmlNode node, node2;
      try
      {

        if (!xSectNode.HasChildNodes)
        {
          strMessage = "Section XML Node has no children";
          System.Diagnostics.Debug.Print(strMessage + " - " + myClassName + "." + myName);
          return false;
        }

        xAttribCol = xSectNode.Attributes;
        if (xAttribCol is null)
        {
          strMessage = "Section XML Node has no attribute collection";
          System.Diagnostics.Debug.Print(strMessage + " - " + myClassName + "." + myName);
          return false;
        }

        // idx counts recognised attributes, not distinct names, and the loop stops once four have
        // been counted; any attributes after that are not examined.
        var idx = 0;
        for (int i = 0, loopTo = xAttribCol.Count - 1; i <= loopTo; i++)
        {
          xAttrib = xAttribCol[i];
          switch (Strings.LCase(xAttrib.Name))
          {
            case "name":
              {
                xSectAttrib.xName = xAttrib.Value;
                idx = idx + 1;
                break;
              }

            case "number":
              {
                // A non-numeric value throws here. The catch below turns that into a false return,
                // leaving the struct partly filled.
                xSectAttrib.xNumber = Convert.ToInt32(xAttrib.Value);
                idx = idx + 1;
                break;
              }

            case "sta":
              {
                // InvariantCulture makes the period the decimal separator on any machine, so
                // "1250.75" parses as 1250.75.
                xSectAttrib.xStation = Convert.ToDouble(xAttrib.Value, CultureInfo.InvariantCulture);
                idx = idx + 1;
                break;
              }

            case "staeq":
              {
                xSectAttrib.xStationEq = Convert.ToDouble(xAttrib.Value, CultureInfo.InvariantCulture);
                idx = idx + 1;
                break;
              }
          }
          if (idx >= 4)
            break;
        }

        // Fewer than four recognised attributes gives a false return before any material is read.
        // For example, a section with no staeq attribute stops here.
        if (idx != 4)
        {
          // We did not find the expected 4 attributes in the collection
          strMessage = "Section XML Node has invalid number of attributes";
          System.Diagnostics.Debug.Print(strMessage + " - " + myClassName + "." + myName);
          return false;
        }

        // Find <MaterialCrossSects>...</MaterialCrossSects> tag
        // by starting with the <CrossSect...> class name and iterating down the DOM looking for tag named "MaterialCrossSects"

        dAttrib.mName = "";

        // Every MaterialCrossSects child is processed. The derived areas below are recomputed
        // after each one from the running locals.
        for (int i = 0, loopTo1 = xSectNode.ChildNodes.Count - 1; i <= loopTo1; i++)
        {
          node = xSectNode.ChildNodes[i];
          if (Strings.LCase(node.Name) == "materialcrosssects")
          {

            // Found <MaterialCrossSects>...</MaterialCrossSects> tag

            if (node.HasChildNodes)
            {

              // Find <MaterialCrossSect..> and get the attributes
              for (int j = 0, loopTo2 = node.ChildNodes.Count - 1; j <= loopTo2; j++)
              {
                node2 = node.ChildNodes[j];
                if (Strings.LCase(node2.Name) == "materialcrosssect")
                {
                  // Found <MaterialCrossSect name="" area="" volume=""> tag
                  // We should have <MaterialCrossSect name="" area="" volume="">

                  xAttribCol = node2.Attributes;
                  if (xAttribCol is object)
                  {
                    // idx is reused and reset for each MaterialCrossSect. dAttrib is not reset, so
                    // its fields keep the previous material's values until they are overwritten.
                    idx = 0;
                    for (int k = 0, loopTo3 = xAttribCol.Count - 1; k <= loopTo3; k++)
                    {
                      xAttrib = xAttribCol[k];
                      switch (Strings.LCase(xAttrib.Name))
                      {
                        case "name":
                          {
                            idx = idx + 1;
                            dAttrib.mName = xAttrib.Value;
                            break;
                          }

                        case "area":
                          {
                            dAttrib.mArea = Convert.ToDouble(xAttrib.Value, CultureInfo.InvariantCulture);
                            idx = idx + 1;
                            break;
                          }

                        case "volume":
                          {
                            dAttrib.mVolume = Convert.ToDouble(xAttrib.Value, CultureInfo.InvariantCulture);
                            idx = idx + 1;
                            break;
                          }
                      }
                      // A material is stored as soon as its third recognised attribute is read, so
                      // name, area and volume may come in any order. A fourth matching attribute
                      // pushes idx past 3, and the material is not stored again.
                      if (idx == 3)
                      {

                        // We need to assign the values to the individually named xAttrib construct
                        switch (Strings.LCase(dAttrib.mName ?? ""))
                        {
                          case "cutcommon":
                            {
                              dCutCommon = dAttrib.mArea;
                              break;
                            }
                          // Calculated below instead

                          case "cutmarshexclimits":
                            {
                              dCutMarshExcLimits = dAttrib.mArea;
                              break;
                            }
                          // Calculated below instead

                          case "cutmarshbottom":
                            {
                              dCutMarshBottom = dAttrib.mArea;
                              break;
                            }
                          // Calculated below instead

                          case "ebs":
                            {
                              xSectAttrib.xMaterial_EBS = dAttrib;
                              break;
                            }

                          case "rockexc":
                            {
                              dRockExc = dAttrib.mArea;
                              break;
                            }

                          case "embankment":
                            {
                              xSectAttrib.xMaterial_Embankment = dAttrib;
                              break;
                            }

                          case "marshbackfill":
                            {
                              xSectAttrib.xMaterial_MarshBackfill = dAttrib;
                              break;
                            }

                          case "marshexc":
                            {
                              dMarshExc = dAttrib.mArea;
                              break;
                            }

                          case "cutsubgradeimprovement":
                            {
                              xSectAttrib.xMaterial_CutSubgrade = dAttrib;
                              break;
                            }

                          case "embankmentsubgradeimprovement":
                            {
                              xSectAttrib.xMaterial_EmbankmentSubgrade = dAttrib;
                              break;
                            }
                        }
                      }
                    }
                  }
                }
              }


              // Calculate the numbers that ARE NOT in the CrossSections XML because BOSS cut/fill slopes do not match B-14-10
              xSectAttrib.xMaterial_Common.mArea = dCutCommon - dCutMarshBottom - dRockExc;
              // The Common area set just above is CutCommon minus CutMarshBottom minus RockExc;
              // for example, 120 - 30 - 10 = 80. Only the area and name are written, so mVolume
              // keeps whatever value the caller put there.
              xSectAttrib.xMaterial_Common.mName = "Common";

              // MarshExc adds the part of the marsh-bottom cut that lies beyond the exc-limits
              // cut. For example, MarshExc 5, CutMarshBottom 30 and CutMarshExcLimits 20 give 5 +
              // (30 - 20) = 15.
              xSectAttrib.xMaterial_MarshExc.mArea = dMarshExc + (dCutMarshBottom - dCutMarshExcLimits);
              xSectAttrib.xMaterial_MarshExc.mName = "MarshExc";

              // RockExc is copied unchanged. Because the same area was subtracted from Common, it
              // is not counted in both.
              xSectAttrib.xMaterial_RockExc.mArea = dRockExc;
              xSectAttrib.xMaterial_RockExc.mName = "RockExc";
            }
          }
        }

        // Returns true once the four identity attributes are read, even if no MaterialCrossSects
        // element or no known material was found. In that case the material fields keep their
        // incoming values and the derived ones are left untouched.
        return true;
      }
      catch (Exception ex)
      {
        System.Diagnostics.Debug.Print("Exception: " + ex.Message + " - " + myClassName + "." + myName);
        return false;
      }
      finally
      {
        node = null;
        node2 = null;
        xAttribCol = null;
        xAttrib = null;
      }

    }

    /// <summary>
    /// Get the attributes (as discrete variables) for a Civil 3D XSections XML <CrossSects...>...</CrossSects> collection
    /// </summary>
    /// <param name="">Arguments...</param>
    /// <returns></returns>
    public bool CrossSectionsAttributes(XmlNode xSectionsNode, ref string xSectName, ref double xSectStartingStation, ref double xSectEndingStation)
    {
      myName = "GetNode_Alignment";
      // The outputs are reset first, so a false return leaves an empty name and -1 for both
      // stations.
      xSectName = "";
      xSectStartingStation = -1d;
      xSectEndingStation = -1d;

      if (xSectionsNode is null)
      {
        strMessage = "No Sections XML Node";
        System.Diagnostics.Debug.Print(strMessage + " - " + myClassName + "." + myName);
        return false;
      }
      XmlAttributeCollection xAttribCol;
      XmlAttribute xAttrib;
      try
      {
        xAttribCol = xSectionsNode.Attributes;
        if (xAttribCol is null)
        {
          strMessage = "Sections XML Node has no attribute collection";
          System.Diagnostics.Debug.Print(strMessage + " - " + myClassName + "." + myName);
          return false;
        }

        int idx = 0;
        // Unlike CrossSectionAttributes, this loop reads every attribute without stopping early. A
        // repeated name, startsta or endsta raises idx above 3 and the call returns false; the
        // output then holds the last repeated value.
        for (int i = 0, loopTo = xAttribCol.Count - 1; i <= loopTo; i++)
        {
          xAttrib = xAttribCol[i];
          switch (Strings.LCase(xAttrib.Name))
          {
            case "name":
              {
                xSectName = xAttrib.Value;
                idx = idx + 1;
                break;
              }

            case "startsta":
              {
                xSectStartingStation = Convert.ToDouble(xAttrib.Value, CultureInfo.InvariantCulture);
                idx = idx + 1;
                break;
              }

            case "endsta":
              {
                xSectEndingStation = Convert.ToDouble(xAttrib.Value, CultureInfo.InvariantCulture);
                idx = idx + 1;
                break;
              }
          }
        }
        // Exactly three recognised attributes give true. For example, a node with name and
        // startsta but no endsta returns false, with xSectEndingStation still -1.
        return idx == 3;
      }

      catch (Exception ex)
      {
        System.Diagnostics.Debug.Print("Exception: " + ex.Message + " - " + myClassName + "." + myName);
        return false;
      }
      finally
      {
        xAttribCol = null;
        xAttrib = null;
      }

    }

    /// <summary>
    /// Get the attributes (as discrete variables) for a Civil 3D Alignment XML
    /// </summary>
    /// <param name="algNode"></param>
    /// <param name="algName"></param>
    /// <param name="dStartingStation"></param>
    /// <param name="dEndingStation"></param>
    /// <returns></returns>
    public bool AlignmentAttributes(XmlNode algNode, ref string algName, ref double dStartingStation, ref double dEndingStation)
    {
      myName = "GetNode_Alignment";
      // Same contract as CrossSectionsAttributes, applied to the name, startsta and endsta
      // attributes of the Alignment element.
      algName = "";
      dStartingStation = -1d;
      dEndingStation = -1d;

      if (algNode is null)
      {
        strMessage = "No Alignment XML Node";
        System.Diagnostics.Debug.Print(strMessage + " - " + myClassName + "." + myName);
        return false;
      }

      try
      {
        int idx = 0;
        XmlAttributeCollection xAttribCol = algNode.Attributes;
        if (xAttribCol is null)
        {
          strMessage = "Alignment XML Node has no attribute collection";
          System.Diagnostics.Debug.Print(strMessage + " - " + myClassName + "." + myName);
          return false;
        }

        for (int i = 0, loopTo = xAttribCol.Count - 1; i <= loopTo; i++)
        {
          XmlAttribute xAttrib = xAttribCol[i];
          switch (Strings.LCase(xAttrib.Name))
          {
            case "name":
              {
                algName = xAttrib.Value;
                idx = idx + 1;
                break;
              }

            case "startsta":
              {
                dStartingStation = Convert.ToDouble(xAttrib.Value, CultureInfo.InvariantCulture);
                idx = idx + 1;
                break;
              }

            case "endsta":
              {
                dEndingStation = Convert.ToDouble(xAttrib.Value, CultureInfo.InvariantCulture);
                idx = idx + 1;
                break;
              }
          }
        }

        // There is no finally here. A parse failure goes to the catch and returns false, and the
        // outputs keep the values read before the failure.
        return idx == 3;
      }
      catch (Exception ex)
      {
        System.Diagnostics.Debug.Print("Exception: " + ex.Message + " - " + myClassName + "." + myName);
        return false;
      }
    }

    /// <summary>
    /// Loop through the <CrossSects...>...</CrossSects> Collection and create a .csv file. Return True okay, False on errors
    /// </summary>
    /// <param name="xSectionsNode"></param>
    /// <param name="dStartingStation"></param>
    /// <param name="dEndingStation"></param>
    /// <param name="outFileName"></param>
    /// <param name="UseAlgObject"></param>
    /// <returns></returns>
    public bool ProcessCrossSections(XmlNode xSectionsNode, double dStartingStation, double dEndingStation, string outFileName, bool UseAlgObject = false, bool moUseMarsh = false, bool moUseEBS = false, bool moBackfillMarsh = false, bool moBackfillEBS = false)
    {
      myName = "GetNode_Alignment";
      if (xSectionsNode is null)
      {
        strMessage = "No Sections XML Node";
        System.Diagnostics.Debug.Print(strMessage + " - " + myClassName + "." + myName);
        return false;
      }

      string strRow, s, value, a, m, n;
      string strMarshBackfill, strEBSBackfill, strMarshReduced, strEBSReduced;
      double dArea;
      int dRowNdx;
      int nStartPt;
      bool isFirstXS;
      XSectionData dXSectData;
      MaterialData mData;
      // The output file is opened before the node checks. The finally block closes it on every
      // later exit, including the no-children return and any exception.
      clsOutput myOutput = new clsOutput();
      if (!myOutput.OpenTextFile_ForWrite(outFileName))
      {
        strMessage = "Cannot open output file: " + outFileName;
        System.Diagnostics.Debug.Print(strMessage + " - " + myClassName + "." + myName);
        return false;
      }

      try
      {
        if (!xSectionsNode.HasChildNodes)
        {
          strMessage = "Sections XML Node has no children";
          System.Diagnostics.Debug.Print(strMessage + " - " + myClassName + "." + myName);
          return false;
        }

        // A single reusable 23-cell row indexed by ColumnIDs_Detail. Both branches below overwrite
        // all 23 cells for each written section, so no value carries over between rows.
        string[] astrOut = new string[23];
        // mData is an empty material used to clear all eight material slots of dXSectData before
        // each section is parsed.
        mData.mName = "";
        mData.mArea = 0d;
        mData.mVolume = 0d;
        // Data rows start at spreadsheet row 7, and every formula below addresses cells by this
        // row number. The total-row ranges start from the same row.
        dRowNdx = DATA_ROW_START_DETAIL;
        nStartPt = 0;  // Zero until we process the first cross section
        // isFirstXS marks the first section that passes the station filter, not the first section
        // in the XML; sections outside the range never clear it.
        isFirstXS = true;

        foreach (XmlNode node in xSectionsNode.ChildNodes)
        {
          // Only CrossSect children are handled, matched case-insensitively; any other child
          // element is skipped.
          if (Strings.LCase(node.Name) == "crosssect")
          {
            dXSectData.xName = "";
            dXSectData.xNumber = 0;
            dXSectData.xStation = -1d;
            dXSectData.xStationEq = -1d;
            dXSectData.xMaterial_Common = mData;
            dXSectData.xMaterial_EBS = mData;
            dXSectData.xMaterial_Embankment = mData;
            dXSectData.xMaterial_MarshBackfill = mData;
            dXSectData.xMaterial_MarshExc = mData;
            dXSectData.xMaterial_RockExc = mData;
            dXSectData.xMaterial_CutSubgrade = mData;
            dXSectData.xMaterial_EmbankmentSubgrade = mData;

            // A section whose attributes cannot be read produces no row and does not advance
            // dRowNdx, so formula references stay aligned with the rows actually written.
            if (CrossSectionAttributes(node, ref dXSectData))
            {
              // The filter uses the raw station and includes both ends: with a range of 1000 to
              // 2000, a section at exactly 2000 is written. The row label comes from the equation
              // station instead.
              if (dXSectData.xStation >= dStartingStation & dXSectData.xStation <= dEndingStation)
              {

                // *********************
                // ALL SECTIONS MUST MATCH UP WITH DALNOLIO Earthwork SPREADSHEETS!!!
                // *********************
                // 0  Station
                // 1  Real Station
                // 2  Distance
                // 3  Area - Cut
                // 4  Area - Salvaged
                // 5  Area - Fill
                // 6  Area - Marsh Exc
                // 7  Area - Rock Exc
                // 8  Area - EBS
                // 9  Volume - Cut
                // 10 Volume - Salvaged
                // 11 Volume - Fill
                // 12 Volume - Marsh Exc
                // 13 Volume - Rock Exc
                // 14 Volume - EBS
                // 15 Expand Cut (x)
                // 16 Expand Fill (x)
                // 17 Expand MarshBackfill
                // 18 Expand Rock Exc (x)
                // 19 Expand EBS Backfill
                // 20 Reduce Volume Marsh Fill
                // 21 Reduce Volume EBS Fill
                // 22 Mass Ordinate


                // Starting and Ending Indexes need to be formatted from the Civil 3D units to "CAiCE Offset Format" - see NETApp config for these formatting functions
                // Assumes you are doing this in StatedUnits (Feet, DMS)!
                s = OffsetToStationFormat(dXSectData.xStationEq, 0d);
                // The equation station is formatted with a zero start station and the default
                // non-metric layout. For example, 1234.5 becomes 12+34.5, and a negative value
                // gives an empty label.
                astrOut[0] = s;
                astrOut[1] = dXSectData.xStation.ToString();

                // NOTE: Common is really material above the ebs (top soil)
                dArea = dXSectData.xMaterial_Common.mArea + dXSectData.xMaterial_CutSubgrade.mArea;
                // The cut area is the common area plus the cut subgrade improvement area.
                astrOut[3] = dArea.ToString();
                // The salvaged area is always written as 0, so the salvaged volume formulas
                // average zeros.
                astrOut[4] = 0.ToString();
                dArea = dXSectData.xMaterial_Embankment.mArea - dXSectData.xMaterial_EmbankmentSubgrade.mArea;
                // The fill area is embankment minus embankment subgrade improvement, clamped at
                // zero; for example, 50 - 60 = -10 is written as 0.
                astrOut[5] = Math.Max(dArea, 0d).ToString();  // make sure fill is at least 0
                astrOut[6] = dXSectData.xMaterial_MarshExc.mArea.ToString();
                astrOut[7] = dXSectData.xMaterial_RockExc.mArea.ToString();
                astrOut[8] = dXSectData.xMaterial_EBS.mArea.ToString();

                // The first written row has no earlier row to reference. Every computed cell is
                // therefore a literal 0, which becomes the starting value of each running total.
                if (isFirstXS)
                {
                  // We have reached the first Station in the CrossSects collection
                  isFirstXS = false;

                  // Do not calculate values (they're all zeros)
                  // Distance is always zero, because this is the first XS or the first XS taken from the UI being used
                  astrOut[2] = 0.ToString();    // Distance

                  // Volumes
                  astrOut[9] = 0.ToString();
                  astrOut[10] = 0.ToString();
                  astrOut[11] = 0.ToString();
                  astrOut[12] = 0.ToString();
                  astrOut[13] = 0.ToString();
                  astrOut[14] = 0.ToString();

                  // Expanded/Reduced Material
                  astrOut[15] = 0.ToString();
                  astrOut[16] = 0.ToString();
                  astrOut[17] = 0.ToString();
                  astrOut[18] = 0.ToString();
                  astrOut[19] = 0.ToString();
                  astrOut[20] = 0.ToString();
                  astrOut[21] = 0.ToString();

                  astrOut[22] = 0.ToString();
                }
                else
                {
                  // Subsequent XS encountered - we can now do calculations for:
                  // Distance
                  // Volumes

                  a = dRowNdx.ToString();
                  // a is the current row number and m is the previous written row number, both as
                  // text for building cell references.
                  m = nStartPt.ToString();

                  // Distance - normal case
                  astrOut[2] = "=" + modEarthwork.colDetail.cRealStation + a + "-" + modEarthwork.colDetail.cRealStation + m;

                  // Volumes
                  astrOut[9] = "=ROUND(AVERAGE(" + modEarthwork.colDetail.cAreaCut + m + ":" + modEarthwork.colDetail.cAreaCut + a + ")*(" + modEarthwork.colDetail.cDistance + a + ")/27,0)";
                  // Each volume averages this row's and the previous row's areas, multiplies by
                  // this row's distance, divides by 27 and rounds to a whole number. For example,
                  // areas 100 and 140 over a distance of 50 give ROUND(120*50/27,0) = 222.
                  astrOut[10] = "=ROUND(AVERAGE(" + modEarthwork.colDetail.cAreaSalvaged + m + ":" + modEarthwork.colDetail.cAreaSalvaged + a + ")*(" + modEarthwork.colDetail.cDistance + a + ")/27,0)";
                  astrOut[11] = "=ROUND(AVERAGE(" + modEarthwork.colDetail.cAreaFill + m + ":" + modEarthwork.colDetail.cAreaFill + a + ")*(" + modEarthwork.colDetail.cDistance + a + ")/27,0)";
                  astrOut[12] = "=ROUND(AVERAGE(" + modEarthwork.colDetail.cAreaMarshExc + m + ":" + modEarthwork.colDetail.cAreaMarshExc + a + ")*(" + modEarthwork.colDetail.cDistance + a + ")/27,0)";
                  astrOut[13] = "=ROUND(AVERAGE(" + modEarthwork.colDetail.cAreaRockExc + m + ":" + modEarthwork.colDetail.cAreaRockExc + a + ")*(" + modEarthwork.colDetail.cDistance + a + ")/27,0)";
                  astrOut[14] = "=ROUND(AVERAGE(" + modEarthwork.colDetail.cAreaEBS + m + ":" + modEarthwork.colDetail.cAreaEBS + a + ")*(" + modEarthwork.colDetail.cDistance + a + ")/27,0)";

                  // Expanded/Reduced Material
                  astrOut[15] = "=" + modEarthwork.colDetail.cVolCut + a + "*" + modEarthwork.colDetail.cExpandedCut + EXPANSION_FACTOR_ROW_DETAIL.ToString() + "+" + modEarthwork.colDetail.cExpandedCut + m;

                  // Expanded Fill
                  value = modEarthwork.colDetail.cVolFill + a + "-(" + modEarthwork.colDetail.cVolRockExc + a + "*" + modEarthwork.colDetail.cExpandedRock + EXPANSION_FACTOR_ROW_DETAIL.ToString() + ")";
                  // Expanded cut, built just above, is a running total: this row's cut volume
                  // times the factor held in the expanded-cut column at row
                  // EXPANSION_FACTOR_ROW_DETAIL, plus the previous row's expanded cut. Expanded
                  // fill starts from fill minus rock volume times the rock factor. It then
                  // subtracts marsh and EBS volumes times their reduction factors only when the
                  // matching flag is set.
                  if (moUseMarsh)
                    value = value + "-(" + modEarthwork.colDetail.cVolMarshExc + a + "*" + modEarthwork.colDetail.cReducedMarshInFill + EXPANSION_FACTOR_ROW_DETAIL.ToString() + ")";  // Marsh present -> remove it from fill
                  if (moUseEBS)
                    value = value + "-(" + modEarthwork.colDetail.cVolEBS + a + "*" + modEarthwork.colDetail.cReducedEBSInFill + EXPANSION_FACTOR_ROW_DETAIL.ToString() + ")";  // EBS present -> remove it from fill
                  // This closes the parenthesis opened by "=(" on the next line. Example with no
                  // flags: "=(K9-(N9*S5))*Q5+Q8".
                  value = value + ")*" + modEarthwork.colDetail.cExpandedFill + EXPANSION_FACTOR_ROW_DETAIL.ToString();
                  // Adding the previous row's expanded fill makes this column cumulative as well.
                  astrOut[16] = "=(" + value + "+" + modEarthwork.colDetail.cExpandedFill + m;

                  // For Mass Ordinate - built out-of-order from EBS below
                  strRow = "(" + modEarthwork.colDetail.cVolCut + a + "-" + modEarthwork.colDetail.cVolSalvaged + a;
                  // n is the fill part of the mass ordinate, built the same way as the start of
                  // expanded fill. s multiplies by the fill factor and adds the previous row's
                  // mass ordinate.
                  n = modEarthwork.colDetail.cVolFill + a + "-(" + modEarthwork.colDetail.cVolRockExc + a + "*" + modEarthwork.colDetail.cExpandedRock + EXPANSION_FACTOR_ROW_DETAIL.ToString() + ")";
                  s = "*" + modEarthwork.colDetail.cExpandedFill + EXPANSION_FACTOR_ROW_DETAIL.ToString() + "+" + modEarthwork.colDetail.cMassOrd + m;

                  // The four factor products are kept in strings because each is used twice. It
                  // fills its own running-total column, and it goes into the mass ordinate when
                  // its flag is set.
                  strMarshBackfill = modEarthwork.colDetail.cVolMarshExc + a + "*" + modEarthwork.colDetail.cExpandedMarshBackFill + EXPANSION_FACTOR_ROW_DETAIL.ToString();
                  astrOut[17] = "=" + strMarshBackfill + "+" + modEarthwork.colDetail.cExpandedMarshBackFill + m;
                  // Expanded rock is always written, whatever the flags are.
                  astrOut[18] = "=" + modEarthwork.colDetail.cVolRockExc + a + "*" + modEarthwork.colDetail.cExpandedRock + EXPANSION_FACTOR_ROW_DETAIL.ToString() + "+" + modEarthwork.colDetail.cExpandedRock + m;
                  strEBSBackfill = modEarthwork.colDetail.cVolEBS + a + "*" + modEarthwork.colDetail.cExpandedEBSBackfill + EXPANSION_FACTOR_ROW_DETAIL.ToString();
                  astrOut[19] = "=" + strEBSBackfill + "+" + modEarthwork.colDetail.cExpandedEBSBackfill + m;
                  strMarshReduced = modEarthwork.colDetail.cVolMarshExc + a + "*" + modEarthwork.colDetail.cReducedMarshInFill + EXPANSION_FACTOR_ROW_DETAIL.ToString();
                  astrOut[20] = "=" + strMarshReduced + "+" + modEarthwork.colDetail.cReducedMarshInFill + m;
                  strEBSReduced = modEarthwork.colDetail.cVolEBS + a + "*" + modEarthwork.colDetail.cReducedEBSInFill + EXPANSION_FACTOR_ROW_DETAIL.ToString();
                  astrOut[21] = "=" + strEBSReduced + "+" + modEarthwork.colDetail.cReducedEBSInFill + m;


                  // Depending on DalnoLio spreadsheet indicators, we need to exclude the ebs and/or marsh values from both Cut and Fill when calculating the Mass Ordinate
                  if (moBackfillMarsh)
                  {
                    // cut = cut - (marsh backfill)
                    strRow = strRow + "-(" + strMarshBackfill + ")";
                  }

                  // The backfill flags subtract from the cut side of the mass ordinate only; they
                  // do not change columns 17 and 19, which are always written.
                  if (moBackfillEBS)
                  {
                    // cut = cut - (EBS backfill)
                    strRow = strRow + "-(" + strEBSBackfill + ")";
                  }

                  // "-(" opens the fill group with n. The last append below closes both it and the
                  // opening "(" of strRow before multiplying by the fill factor and adding the previous
                  // mass ordinate. The order of appends here must keep those parentheses balanced.
                  strRow = strRow + "-(" + n;

                  // The moUseMarsh and moUseEBS flags act in two places: in expanded fill above
                  // and inside the fill group here.
                  if (moUseMarsh)
                  {
                    // fill = fill - (marshExc/XX) where XX is our arbitrary reduction value
                    strRow = strRow + "-(" + strMarshReduced + ")";
                  }

                  if (moUseEBS)
                  {
                    // fill = fill - (EBS/XX) where XX is our arbitrary reduction value
                    strRow = strRow + "-(" + strEBSReduced + ")";
                  }

                  // With no flags set, the finished cell reads
                  // =(Cut-Salv-(Fill-(Rock*Rf))*Ff+PrevMass). Each name is a column at this row,
                  // and Rf and Ff sit on the factor row. By operator precedence the fill factor
                  // multiplies only the fill group. Each flag that is set adds one more subtracted
                  // term to the cut side or to the fill group.
                  strRow = strRow + ")" + s + ")";
                  astrOut[22] = "=" + strRow;

                }


                // Write the row
                myOutput.CSV_WriteTableRow(astrOut);

                nStartPt = dRowNdx; // Save for next line formula iteration
                ++dRowNdx;          // This continues on even if the previous matcher was skipped - will be used for formulas
              }
            }
          }
        }

        // dRowNdx moves past the start row only when a row was written. An empty or fully filtered
        // section list therefore writes no totals and still returns true.
        if (dRowNdx > DATA_ROW_START_DETAIL)
        {
          // We must have written something, so write the formulas at the bottom of each column

          // Clear out array
          astrOut = new string[23];

          // The loop runs three times, from dRowNdx to dRowNdx + 2, writing empty rows. Its
          // counter is not used as a row index, so the spacing is always three rows.
          for (int i = dRowNdx, loopTo = dRowNdx + 2; i <= loopTo; i++)
          {
            // Writing 3 blank lines
            myOutput.CSV_WriteTableRow(astrOut);
          }

          // The totals sum each volume column from the first data row to nStartPt, the last
          // written row. For example, ten rows starting at row R end at R + 9; after the three
          // blank rows, the totals land at R + 13.
          astrOut[9] = "=SUM(" + modEarthwork.colDetail.cVolCut + DATA_ROW_START_DETAIL.ToString() + ":" + modEarthwork.colDetail.cVolCut + nStartPt.ToString() + ")";
          astrOut[10] = "=SUM(" + modEarthwork.colDetail.cVolSalvaged + DATA_ROW_START_DETAIL.ToString() + ":" + modEarthwork.colDetail.cVolSalvaged + nStartPt.ToString() + ")";
          astrOut[11] = "=SUM(" + modEarthwork.colDetail.cVolFill + DATA_ROW_START_DETAIL.ToString() + ":" + modEarthwork.colDetail.cVolFill + nStartPt.ToString() + ")";
          astrOut[12] = "=SUM(" + modEarthwork.colDetail.cVolMarshExc + DATA_ROW_START_DETAIL.ToString() + ":" + modEarthwork.colDetail.cVolMarshExc + nStartPt.ToString() + ")";
          astrOut[13] = "=SUM(" + modEarthwork.colDetail.cVolRockExc + DATA_ROW_START_DETAIL.ToString() + ":" + modEarthwork.colDetail.cVolRockExc + nStartPt.ToString() + ")";
          astrOut[14] = "=SUM(" + modEarthwork.colDetail.cVolEBS + DATA_ROW_START_DETAIL.ToString() + ":" + modEarthwork.colDetail.cVolEBS + nStartPt.ToString() + ")";
          myOutput.CSV_WriteTableRow(astrOut);
        }


        return true;
      }
      catch (Exception ex)
      {
        System.Diagnostics.Debug.Print("Exception: " + ex.Message + " - " + myClassName + "." + myName);
        // Any exception while building or writing rows returns false after the Debug message, and
        // the finally block still closes the file.
        return false;
      }
      finally
      {
        // Close the file
        if (myOutput.IsOpen)
            myOutput.CloseTextFile_ForWrite();
        myOutput = null;
      }
    }
    

    #endregion "Public Functions"

    #region "Utility Functions"
    /// <summary>
    /// Turns a distance into station text. The sum is rounded to three decimals, and a plus sign is
    /// inserted two digits before the decimal point, or three digits in the metric layout. The text
    /// is then left-padded with zeros until the plus sign is at least the third character. A
    /// negative sum or any exception gives an empty string.
    /// </summary>
    public string OffsetToStationFormat(double dOffset, double StartStation = 0.0d, bool AsCAiCEFormat = false, int SectionID = 0, bool AsMetricFormat = false)
    {
      try
      {
        // StartStation shifts the offset before formatting. ProcessCrossSections passes 0, so the
        // equation station is used as it is.
        var dOut = dOffset + StartStation;
        // Rounding and then calling ToString drops trailing zeros, so 1234.500 becomes 1234.5 and
        // 100 has no decimal point at all; the branches below handle both shapes.
        string result = Math.Round(dOut, 3).ToString();
        int i;
        if (AsMetricFormat)
        {
          // Just a placeholder for now!
          if (dOut < 0.0d)
            return string.Empty;
          else if (dOut < 10.0d)
            result = "00+00" + result;
          else if (dOut < 100.0d)
            result = "00+0" + result;
          else if (dOut < 1000.0d)
            result = "00+" + result;
          else
          {
            // InStr is 1-based and returns 0 when the text is absent. Metric example: in 1234.5
            // the period is at 5, so the plus goes before position 2, giving 1+234.5; the padding
            // loop turns this into 01+234.5.
            i = Strings.InStr(result, ".");
            if (i == 0)
              i = Strings.Len(result) - 2;
            else
              i = i - 3;
            result = InsertChars(result, "+", i);
          }
        }
        else
        {
          // Below 100 the prefix is added by hand, so 5 becomes 00+05 and 50 becomes 00+50, with
          // the plus already third.
          if (dOut < 0.0d)
            return string.Empty;
          else if (dOut < 10.0d)
            result = "00+0" + result;
          else if (dOut < 100.0d)
            result = "00+" + result;
          else
          {
            // Example: in 1234.5 the period is at 5, so the plus goes before position 3, giving
            // 12+34.5. A whole 100 has no period, so the plus goes before position 2, giving 1+00,
            // which the padding below turns into 01+00.
            i = Strings.InStr(result, ".");
            if (i == 0)
              i = Strings.Len(result) - 1;
            else
              i = i - 2;
            result = InsertChars(result, "+", i);
          }
        }

        // Pads on the left until the 1-based position of the plus sign is at least 3; for 1234.5,
        // already 12+34.5, nothing is added.
        while (Strings.InStr(result, "+") < 3)
          result = "0" + result;
        // The section number is appended in parentheses only when AsCAiCEFormat is true and
        // SectionID is positive, for example 12+34.5(3).
        if (AsCAiCEFormat & SectionID > 0)
          result = result + "(" + SectionID.ToString() + ")";
        return result;
      }

      catch (Exception)
      {
        return string.Empty;
      }
    }
    /// <summary>
    /// Inserts strInsert into strInput. iLocation 0 or 1 prepends, and a value equal to the length
    /// appends. Values in between insert before that 1-based character, so ("1234.5", "+", 3) gives
    /// "12+34.5". Values below 0 or past the length return the input unchanged.
    /// </summary>
    private string InsertChars(string strInput, string strInsert, int iLocation)
    {
      if (iLocation < 0 | iLocation > Strings.Len(strInput))
        return strInput;
      try
      {
        string strBefore;
        string sAfter;
        if (iLocation == 0)
        {
          strBefore = "";
          sAfter = strInput;
        }
        else if (iLocation == Strings.Len(strInput))
        {
          strBefore = strInput;
          sAfter = "";
        }
        else
        {
          // Mid is 1-based: the first iLocation - 1 characters go before the insert, and the rest,
          // starting at character iLocation, go after it.
          strBefore = Strings.Mid(strInput, 1, iLocation - 1);
          sAfter = Strings.Mid(strInput, iLocation);
        }

        return strBefore + strInsert + sAfter;
      }
      catch (Exception)
      {
        return strInput;
      }
    }
    #endregion

    #region "IDisposable Support"
    // To detect redundant calls
    bool disposedValue = false;

    // This code added by Visual Basic to correctly implement the disposable pattern.
    protected virtual void Dispose(bool disposing)
    {
      // disposedValue is set on the first call. Any later call therefore skips the guarded block.
      if (!disposedValue)
      {
        if (disposing)
        {
        }
      }
      // The flag is set on every call, whether or not the guarded block ran.
      disposedValue = true;
    }

    // This code added by Visual Basic to correctly implement the disposable pattern.
    public void Dispose()
    {
      // Do not change this code.  Put cleanup code in Dispose(bool disposing) above.
      Dispose(true);
    }
    #endregion

  }
}
