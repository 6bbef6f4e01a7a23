using System;
using Microsoft.VisualBasic;

namespace JaldaLor
{
public class clsMath
{
	public const double PId2  = 1.5707963267949;
	public const double PIx1  = 3.14159265358979;
	public const double PIx2  = 6.28318530717959;
	/// <summary>
	/// Truncated to eight decimals, so results built from these carry about 1e-8 relative error.
	/// </summary>
	public const double OneThird  = 0.33333333;
	public const double TwoThirds = 0.66666667;
	public const double FourThirds = 1.33333333;
	//--------------------------
	public const double RAD_90 = 1.5707963267949;		// (   90)
	public const double RAD_180 = 3.1415926535898;	// (  180)
	public const double RAD_270 = 4.71238898038469;	// (  270)
	public const double RAD_360 = 6.28318530717959;	// (  360)
	
	/// <summary>
	/// One arc second in radians is π/648000 ≈ 0.000004848, truncated here to three significant
	/// digits.
	/// </summary>
	public const double RAD_PER_SECOND = .00000485;	// (1 second)

	/// <summary>
	/// The shared tolerance for coordinate equality, zero tests and skipping degenerate segments.
	/// </summary>
	public const double ZERO = .00001;
	/// <summary>
	/// A larger value than any expected distance, so the first real distance replaces it. It is
	/// returned unchanged when no segment qualifies.
	/// </summary>
	private const double MIN_START = 999999999.999;
	private const double MAX_START = -999999999.999;
	
    /// <summary>
    /// A sentinel returned by InvCos for input outside the range -1 to 1. Callers compare against
    /// it instead of expecting NaN.
    /// </summary>
    public const double RETURN_ERROR = (MAX_START);


	#region "Classes & Enumerators"
	/// <summary>
	/// Each member's value is its angle in degrees.
	/// </summary>
	public enum PolarOrientation
	{
		Angle000 = 0,
		Angle045 = 45,
		Angle090 = 90,
		Angle135 = 135,
		Angle180 = 180,
		Angle225 = 225,
		Angle270 = 270,
		Angle315 = 315
	}
	
	public enum LineOrientation
	{
		LowToHigh = 0,
		HighToLow = 1
	}
	public enum PolygonOrientation
	{
		Clockwise = 0,
		CounterClockwise = 1
	}
	
	/// <summary>
	/// The values follow the sign of the cross product in PointSideTest: positive is Left and
	/// negative is Right.
	/// </summary>
	public enum LineSide
	{
		OnLine = 0,
		Right = -1,
		Left = 1
	}
	
	public struct pt2D
	{
		public double X;
		public double Y;
	}
	public struct pt3D
	{
		public double X;
		public double Y;
		public double Z;
	}
	#endregion
	
	#region "Values / Conversion"
	
	/// <summary>
	/// Acres to Square Feet
	/// </summary>
	public double AcresToSquareFeet(double inValue)
	{
		// There are 43560 square feet in one acre.
		return (inValue * 43560);
	}
	public double SquareFeetToAcres(double inValue)
	{
		return (inValue / 43560);
	}
	public bool PointsAreEqual(pt2D pt1, pt2D pt2)
	{
		// The non-short-circuit & evaluates both axes every time. The result is the same as with
		// &&.
		return (FloatEqual(pt1.X, pt2.X, ZERO) &
			FloatEqual(pt1.Y, pt2.Y, ZERO));
	}
	public bool PointsAreEqual(pt3D pt1, pt3D pt2)
	{
		return (FloatEqual(pt1.X, pt2.X,ZERO) & 
			FloatEqual(pt1.Y, pt2.Y, ZERO) &
			FloatEqual(pt1.Z, pt2.Z, ZERO));
	}
	
	public bool PointsAreEqualXY(pt3D pt1, pt3D pt2)
	{
		return (FloatEqual(pt1.X, pt2.X, ZERO) & 
			FloatEqual(pt1.Y, pt2.Y, ZERO));
	}
	
	/// <summary>
	/// Uses a strict comparison, so a difference exactly equal to the precision counts as unequal.
	/// </summary>
	public bool FloatEqual(double inValue1, double inValue2, double fltPrecision = 0.00001)
	{
		double tolerance = Math.Abs(inValue2 - inValue1);
		return (tolerance < fltPrecision);
	}
	
	public bool FloatEqual(float inValue1, float inValue2, float fltPrecision = 0.00001f)
	{
		float tolerance = Math.Abs(inValue2 - inValue1);
		return (tolerance < fltPrecision);
	}
	
	
	public bool IsZero(double inValue, double fltPrecision = 0.00001)
	{
		return (Math.Abs(inValue) < fltPrecision);
	}
		
	public bool IsZero(float inValue, float fltPrecision = 0.00001f)
	{
		return (Math.Abs(inValue) < fltPrecision);
	}
	
	
	//Returns a double
	public double RoundToNearestNumber(double inValue, double RoundToNumber, bool ForceRoundUp = false, bool ForceRoundDown = false)
	{
		
		// An exact match returns at once without dividing.
		if (inValue == RoundToNumber)
		{
			return (inValue);
		}
		
		double rtn = (inValue/RoundToNumber);
		
		// Forced rounding leaves an exact multiple where it is.
		if (ForceRoundUp)
		{
			rtn = Math.Ceiling(rtn);
			ForceRoundDown = false;
		}
		if (ForceRoundDown)
		{
			rtn = Math.Floor(rtn);
		}
		
		// Math.Round with no mode rounds a midpoint to the even integer.
		int rndint = Convert.ToInt32(Math.Round(rtn, 0));
		
		int rndDec = Convert.ToInt32(rtn - rndint);
		
		rtn = Convert.ToDouble(rndint + rndDec);
		
		return (rtn * RoundToNumber);

	}
	
	/// <summary>
	/// The digit count comes from the length of the constant's text, which follows the current
	/// culture's number formatting. Math.Round accepts at most 15 digits.
	/// </summary>
	public  double RoundRadiansToNearestSecond(double inValue, int iPrecision)
	{
		int roundtonumberLength = RAD_PER_SECOND.ToString().Length + iPrecision;
		
		return Math.Round(inValue, roundtonumberLength);
		
	}
	
	public string RadiansToDMS(double inValue)
	{
		 return DecimalDegreesToDMS(RadiansToDegrees(inValue),true);
	}
	
	/// <summary>
	/// For example, 12, 30 and 45 give 12 + (30 + 45/60) / 60 = 12.5125. Negative degrees turn the
	/// whole angle, so -12, 30 and 45 give -12.5125.
	/// </summary>
	public double DMSToDecimalDegrees(double dDegrees, double dMinutes, double dSeconds)
	{
	
			return (dDegrees < 0 ? dDegrees - ((dMinutes + (dSeconds/60))/60) : dDegrees + ((dMinutes + (dSeconds/60))/60));

	}
	/// <summary>
	/// Each part may still carry its mark. Degrees accept either "^" or the degree sign. Conversion
	/// uses the current culture.
	/// </summary>
	public double DMSToDecimalDegrees(string strDegrees, string strMinutes, string strSeconds)
	{
	
		double dtemp1;
		double dtemp2;
		double dtemp3;
		
		strDegrees = Strings.Replace(strDegrees, "^", "");
		//CHR(176) is the degree sign
		strDegrees = Strings.Replace(strDegrees, Strings.Chr(176).ToString(), string.Empty);
		dtemp1 = Convert.ToDouble(strDegrees);
		dtemp2 = Convert.ToDouble(Strings.Replace(strMinutes, "'", ""));
		dtemp3 = Convert.ToDouble(Strings.Replace(strSeconds, "\"", ""));
		
		// A leading minus, even on 0 degrees, turns the whole angle
		double dms = DMSToDecimalDegrees(Math.Abs(dtemp1), dtemp2, dtemp3);
		return Strings.Trim(strDegrees).StartsWith("-") ? -dms : dms;

	}
	
	public double DMSToDecimalDegrees(string  strDMS)
	{
		double dtemp1 = 0.0;
		double dtemp2 = 0.0;
		double dtemp3 = 0.0;
	
		ParseDMSString(strDMS, ref dtemp1, ref dtemp2, ref dtemp3);
		
		// A leading minus, even on 0 degrees, turns the whole angle, as DecimalDegreesToDMS writes it
		double dms = DMSToDecimalDegrees(Math.Abs(dtemp1), dtemp2, dtemp3);
		return Strings.Trim(strDMS).StartsWith("-") ? -dms : dms;

	}
	
	
	/// <summary>
	/// Every degree, minute and second mark becomes a common "|||" separator, so a single Split
	/// handles "12°30'45\"" and "12^30'45\"" alike. The N/S/E/W letters are removed without regard
	/// to case.
	/// </summary>
	public void ParseDMSString(string strDMS, ref double dDegrees, ref double dMinutes, ref double dSeconds)
	{
		string[] splitValues;

		string replaceDegrees = Strings.Replace(strDMS, "^", "|||");
		//CHR(176) is the degree sign
		replaceDegrees = Strings.Replace(replaceDegrees, Strings.Chr(176).ToString(),"|||");
		replaceDegrees = Strings.Replace(replaceDegrees, "'","|||");
		replaceDegrees = Strings.Replace(replaceDegrees, "\"", "|||");
		
		replaceDegrees = Strings.Replace(replaceDegrees, "N", string.Empty,1 ,-1 ,CompareMethod.Text);
		replaceDegrees = Strings.Replace(replaceDegrees, "S", string.Empty,1 ,-1 ,CompareMethod.Text);
		replaceDegrees = Strings.Replace(replaceDegrees, "E", string.Empty,1 ,-1 ,CompareMethod.Text);
		replaceDegrees = Strings.Replace(replaceDegrees, "W", string.Empty,1 ,-1 ,CompareMethod.Text);

		// The empty piece after a trailing mark is dropped, so "12°30'45\"" gives three pieces and
		// "12°30'" two.
		splitValues = Strings.Trim(replaceDegrees).Split(new[] { "|||" }, StringSplitOptions.RemoveEmptyEntries);

		// UBound is one less than the piece count. 0 means degrees only, and 1 means degrees and
		// minutes.
		switch (Information.UBound(splitValues, 1))
		{
			case 0:
				dDegrees = Convert.ToDouble(splitValues[0]);
				dMinutes = 0;
				dSeconds = 0;
				break;
			case 1:
			
				dDegrees = Convert.ToDouble(splitValues[0]);
				dMinutes = Convert.ToDouble(splitValues[1]);
				dSeconds = 0;
				
				break;
			default:
				dDegrees = Convert.ToDouble(splitValues[0]);
				dMinutes = Convert.ToDouble(splitValues[1]);
				dSeconds = Convert.ToDouble(splitValues[2]);
				break;
		}
	}
	

	/// <summary>
	/// Splits the magnitude into whole degrees, whole minutes and seconds rounded to 2 places, then
	/// writes the sign before the whole angle. For example, 12.5125 gives 12, then 0.5125 * 60 = 30.75
	/// gives 30 minutes, then 0.75 * 60 = 45.00 seconds.
	/// </summary>
	public string DecimalDegreesToDMS(double inValue, bool UseDegreeSymbol = true, bool AddLeadingZero = false)
	{
		//input degrees as decimaldegrees
		//return as degree symbol, minutes symbol, and seconds symbol
		double Seconds;

		//Degrees
		double DecimalDegrees = RoundToNearestNumber(Math.Abs(inValue), 1, false, true);

		//minutes
		Seconds = (Math.Abs(inValue) - DecimalDegrees) * 60;

		// Rounding seconds to two places can produce 60.00. The carries below push that into
		// minutes and then into degrees, so the text never shows 60 seconds or 60 minutes.
		double minutes = RoundToNearestNumber(Seconds, 1, false, true);

		//seconds
		Seconds = Math.Round((Seconds - minutes) * 60, 2);
		
		//correct for something silly like 59 60.0 0.0
		if (Seconds >= 60)
		{
			Seconds = Seconds - 60;
			minutes += 1;
		
		}
		
		if (minutes >= 60)
		{
			minutes = minutes - 60;
			DecimalDegrees += 1;
		}
		
		// The sign is written once, before the whole angle, so -0.5 reads -0° 30' 0".
		string sign = inValue < 0 ? "-" : "";
		string degreeSymbol;
		
		if (UseDegreeSymbol)
		{
			degreeSymbol = Strings.Chr(176).ToString();
		}
		else{
			degreeSymbol="^";
		}
		
		if (AddLeadingZero)
		{
		// Strings.Format with "0#" pads minutes and seconds to at least two digits.
		return sign + Convert.ToString(DecimalDegrees) + degreeSymbol + " " + Strings.Format(minutes, "0#") + "' " + Strings.Format(Seconds, "0#") + "\"";
		}
		else{
		return sign + Convert.ToString(DecimalDegrees) + degreeSymbol + " " + Convert.ToString(minutes) + "' " + Convert.ToString(Seconds) + "\"";
		}
	}
	
	/// <summary>
	/// Same arithmetic as the overload above. It also hands back the parts: degrees and minutes as
	/// Int16, seconds as double, and the symbol used.
	/// </summary>
	public string DecimalDegreesToDMS(double inValue, ref short iDeg, ref string strSymbol, ref short iMin, ref double dSec, bool UseDegreeSymbol = true, bool AddLeadingZero = false)
	{
		double Seconds;

		//Degrees
		double DecimalDegrees = RoundToNearestNumber(Math.Abs(inValue), 1, false, true);

		//minutes
		Seconds = (Math.Abs(inValue) - DecimalDegrees) * 60;

		double minutes = RoundToNearestNumber(Seconds, 1, false, true);

		//seconds
		dSec = Math.Round((Seconds - minutes) * 60, 2);
		
		//correct for something silly like 59 60.0 0.0
		if (dSec >= 60)
		{
			dSec = dSec - 60;
			minutes += 1;
		
		}
		
		if (minutes >= 60)
		{
			minutes = minutes - 60;
			DecimalDegrees += 1;
		}
		
		if (inValue < 0)
		{
			DecimalDegrees = DecimalDegrees * -1;
		}
		
		//Populate the return values and char
		iDeg = Convert.ToInt16(DecimalDegrees);
		iMin = Convert.ToInt16(minutes);
		if (UseDegreeSymbol)
		{
			strSymbol = Strings.Chr(176).ToString();
		}
		else{
			strSymbol = "^";
		}
		
		
		// As above, the sign is written once, before the whole angle; iDeg keeps it.
		string sign = inValue < 0 ? "-" : "";
		if (AddLeadingZero)
		{
		return (sign + Convert.ToString(Math.Abs(DecimalDegrees)) + strSymbol + " " + Strings.Format(minutes, "0#") + "' " + Strings.Format(dSec, "0#") + "\"");
		}
		else{
		return (sign + Convert.ToString(Math.Abs(DecimalDegrees)) + strSymbol  + " " + Convert.ToString(minutes) + "' " + Convert.ToString(dSec) + "\"");
		}
	}
	
	//Get the S35W Bearings
	private void GetBearingFromAz(ref double outAngle, ref string bearingLabel_NorthSouth, ref string bearingLabel_EastWest)
	{ 
		//Normalize
		if (outAngle < 0)
		{
		    while (outAngle < 0)
			{
				outAngle = RAD_360 + outAngle;
			}
		}
		else
		{
		    while (outAngle >= RAD_360)
			{
				outAngle = outAngle - RAD_360;
			}
		}
		
		//Northern easterly
		if (outAngle <= RAD_90) {
			bearingLabel_NorthSouth = "N";
			bearingLabel_EastWest = "E";
			
		//Southern easterly
		} else if (outAngle <= RAD_180) {
			bearingLabel_NorthSouth = "S";
			bearingLabel_EastWest = "E";
			outAngle = RAD_180 - outAngle;

		//Southern westerly
		} else if (outAngle <= RAD_270) {
			bearingLabel_NorthSouth = "S";
			bearingLabel_EastWest = "W";
			outAngle = outAngle - RAD_180;

		//Northern westerly
		} else {
			bearingLabel_NorthSouth = "N";
			bearingLabel_EastWest = "W";
			outAngle = RAD_360 - outAngle;
		}
	}
	
	/// <summary>
	/// Takes a mathematical angle instead of an azimuth. It converts the angle first, so both paths
	/// share the quadrant logic.
	/// </summary>
	private void GetBearing(ref double outAngle, ref string bearingLabel_NorthSouth, ref string bearingLabel_EastWest)
	{
		//Convert angle to Azimuth
		outAngle = AngleToAzimuth(outAngle);
	
		GetBearingFromAz(ref outAngle, ref bearingLabel_NorthSouth, ref bearingLabel_EastWest);
	}
	
	//Internal value is in radians
	public double AngleToAzimuth(double inValue)
	{		
		// The while loops wrap by whole turns, so any finite input ends in range. A very large
		// magnitude takes many passes.
		var angle = inValue;
		if (angle < 0) {
			while (angle < 0)
			{
				angle += RAD_360;
			}
		}
		else{
		    while (angle >= RAD_360)
			{
				angle -= RAD_360;
			}
		}
		
		
		//Convert to Azimuth
		if (angle <= RAD_90) {
		    angle = (RAD_90 - angle);
			
		} else if (angle <= RAD_180) {
		    angle = (RAD_360 - (angle - RAD_90));

		} else if (angle <= RAD_270){
			angle = (RAD_270 - (angle - RAD_180));
			
		}else {
			angle = (RAD_180 - (angle - RAD_270));
		}

		return (angle);
	}
	
	/// <summary>
	/// The inverse of AngleToAzimuth, with the same wrapping. For example, an azimuth of 0 (north)
	/// becomes π/2.
	/// </summary>
	public double AzimuthToAngle(double inValue)
	{
	
		var angle = inValue;
		if (angle < 0) {
		    while (angle < 0)
			{
				angle += RAD_360;
			}
		}
		else{
		    while (angle >= RAD_360)
			{
				angle -= RAD_360;
			}
		}
		
		//to convert an azimuth to an angle (starting at the positive x axis) subtract the azimuth from (RAD_90) if azinuth < RAD_90
		if (angle <= RAD_90) {
		    angle = (RAD_90 - angle);
		//other wise, subtract the difference from RAD_90
		} else if (angle <= RAD_180) {
		    angle = (RAD_270 + (RAD_180 - angle));

		} else if (angle <= RAD_270){
			angle = (RAD_180 + (RAD_270 - angle));
			
		}else {
			angle = (RAD_90 + (RAD_360 - angle));
		}
	
		return angle;
	}
	
	/// <summary>
	/// inValue is in decimal degrees. It is converted to radians because the bearing helpers
	/// compare against the RAD_ constants.
	/// </summary>
	public string DecimalDegreesToBearingDMS(double inValue, bool UseDegreeSymbol = true, bool AddLeadingZero = false, bool AngleIsAz = true)
	{
		//input an Azimuth in decimalDegrees
		//1. convert to bearing
		//2. convert to DMS format
		double bear = DegreesToRadians(inValue);

		string strNS;
		string strEW;
		
		strNS = string.Empty;
		strEW = string.Empty;
		
		if (AngleIsAz)
		{
			GetBearingFromAz(ref bear, ref strNS, ref strEW);
		}
		else{
			GetBearing(ref bear, ref strNS, ref strEW);
		}
		
		bear = RadiansToDegrees(bear);
		
		return strNS + " " + DecimalDegreesToDMS(bear, UseDegreeSymbol, AddLeadingZero)  + " " + strEW;
	}
	
	public string DecimalDegreesToBearingDMS(double inValue, ref string strNS, ref short iDeg,ref string strSymbol, ref short iMin, ref double dSec, ref string strEW, bool UseDegreeSymbol = true, bool AngleIsAz = true)
	{
		//input an Azimuth in decimalDegrees
		//1. convert to bearing
		//2. convert to DMS format
		double bear = DegreesToRadians(inValue);
		
		
		strEW = string.Empty;
		strNS = string.Empty;
		
		if (AngleIsAz)
		{
			GetBearingFromAz(ref bear, ref strNS, ref strEW);
		}
		else{
			GetBearing(ref bear, ref strNS, ref strEW);
		}
		
		bear = RadiansToDegrees(bear);
		
		return strNS + " " + DecimalDegreesToDMS(bear, ref iDeg, ref strSymbol,ref iMin, ref dSec, UseDegreeSymbol)  + " " + strEW;
	}
	
	/// <summary>
	/// Unlike the DMS overloads, inValue is passed to the bearing helpers unconverted, so it must
	/// already be in radians. The number is printed as raw radians.
	/// </summary>
	public string DecimalDegreesToBearing(double inValue, bool AngleIsAz)
	{
		//This just creates the S35W component
	
		double bear = inValue;

		string strNS;
		string strEW;
		
		strNS = string.Empty;
		strEW = string.Empty;
		
		if (AngleIsAz)
		{
			GetBearingFromAz(ref bear, ref strNS, ref strEW);
		}
		else{
			GetBearing(ref bear, ref strNS, ref strEW);
		}
		
		return strNS + " " + bear.ToString() + " " + strEW;

	}
	
	//To convert to radians, input the value in DecimalDegrees
	public double DegreesToRadians(double inValue)
	{
		return inValue * PIx1 / 180;
	}

	
	//To convert to degrees, input the the value as Radians
	public double RadiansToDegrees(double inValue)
	{
		return inValue * 180 / PIx1;
	}
	
	public double AzimuthBetweenPoints2D(double x1, double y1, double x2, double y2)
	{
	    pt2D p1;
		p1.X = x1;
	    p1.Y = y1;
		
	    pt2D p2;
		p2.X = x2;
	    p2.Y = y2;
	
		return AzimuthBetweenPoints2D(p1, p2);
	}
	
	public double AzimuthBetweenPoints2D(pt3D pt1, pt3D pt2)
	{
	    pt2D p1;
	    p1.X = pt1.X;
	    p1.Y = pt1.Y;
		
	    pt2D p2;
	    p2.X = pt2.X;
	    p2.Y = pt2.Y;
	
	    return AzimuthBetweenPoints2D(p1, p2);
	}
	
	/// <summary>
	/// Returns an azimuth in radians, measured clockwise from +Y (north). For example, (0,0) to
	/// (1,1) gives π/2 - π/4 = π/4, which is 45 degrees. Coincident points return 0, the same as
	/// due north.
	/// </summary>
	public double AzimuthBetweenPoints2D(pt2D pt1, pt2D pt2)
	{
	    double deltaY = pt2.Y - pt1.Y;
	    double deltaX = pt2.X - pt1.X;
	    // Exact zero deltas are handled before Atan so that |dY/dX| is never 0/0 and the axis
	    // directions come out exact.
	    if (deltaX == 0 && deltaY == 0) {
	        return 0;
	    }
	    if (deltaY == 0) {
	        if (deltaX > 0) {
	            return Math.PI / 2;
	        } else {
	            return RAD_270;
	        }
	    }
	    if (deltaX == 0) {
	        if (deltaY > 0) {
	            return (0);
	        } else {
	            return Math.PI;
	        }
	    }
	   
	    // theta is the acute angle from the X axis. Each quadrant below turns it into a
	    // clockwise-from-north value.
	    double theta = Math.Atan(Math.Abs(deltaY / deltaX));
	   
	    //Quad III
	    if (deltaY > 0 && deltaX < 0) {
	        return RAD_270 + theta;
	    }
	    //QUAD IV
	    if (deltaY < 0 && deltaX < 0) {
	        return RAD_270 - theta;
	    }
	    //QUAD I
	    if (deltaY < 0 && deltaX > 0) {
	        return Math.PI / 2 + theta;
	    }
	   
	    //QUAD II
	    return Math.PI / 2 - theta;
	}
	
	
	/// <summary>
	/// Parametric intersection of two segments. Both parameters must fall in the range 0 to 1
	/// inclusive, so segments that only touch at an endpoint count as intersecting. For example,
	/// (0,0)-(2,2) against (0,2)-(2,0) gives a denominator of 8, t1 = 0.5 and t2 = 0.5, and the
	/// point (1,1).
	/// </summary>
	public bool SegmentsIntersect(
		double Segment1_X1, double Segment1_Y1, double Segment1_X2, double Segment1_Y2,  
		double Segment2_X1, double Segment2_Y1,double Segment2_X2, double Segment2_Y2, 
		ref double Intersection_X, ref double Intersection_Y)
	
	{
		
		double dx1 = Segment1_X2 - Segment1_X1;
		double dy1 = Segment1_Y2 - Segment1_Y1;
		double dx2 = Segment2_X2 - Segment2_X1;
		double dy2 = Segment2_Y2 - Segment2_Y1;
 
 		// A zero cross product of the two directions means the segments are parallel or collinear.
 		// In that case both outputs are zeroed and no point is reported.
 		if ((dx2 * dy1 - dy2 * dx1) == 0)
		{
		  Intersection_X = 0;
		  Intersection_Y = 0; 
		  return false;
		}  
		
		//Find the segment intersection
		double t1 = (dx1 * (Segment2_Y1 - Segment1_Y1) + dy1 * (Segment1_X1 - Segment2_X1)) / (dx2 * dy1 - dy2 * dx1);
		
		// This denominator is the negation of the one above, so the sign of t2 comes out
		// consistent with t1.
		double t2 = (dx2 * (Segment1_Y1 - Segment2_Y1) + dy2 * (Segment2_X1 - Segment1_X1)) / (dy2 * dx1 - dx2 * dy1);
		
		if (t1 >= 0 && t1 <= 1 && t2 >= 0 && t2 <= 1)
		{
 
		  //Return the POINT OF INTERSECTION
		  Intersection_X = (Segment1_X1 + (t2 * dx1));
		  Intersection_Y = (Segment1_Y1 + (t2 * dy1));
		  return true ;
		}  
		
		// Outputs are zeroed on every false return, so callers never read stale values.
		Intersection_X = 0;
		Intersection_Y = 0; 
		return false;
	}
	
	public double LengthHypotenuse(double Side1, double Side2)
	{
			return (Math.Sqrt(Math.Pow(Side1, 2) + Math.Pow(Side2, 2)));
	}
	
	#endregion
	
	#region "Distance"
	//functions that calculate the length/distance of 2d and 3d points and lines

	public pt2D ConvertPt3dToPt2d(pt3D inPt)
	{
	    pt2D p;
	    p.X = inPt.X;
	    p.Y = inPt.Y;
		return p;
	}
	
	public pt3D ConvertPt2dToPt3d(pt2D inPt,  double zValue = 0)
	{
	    pt3D p;
	    p.X = inPt.X;
	    p.Y = inPt.Y;
		p.Z = zValue;
		return p;
	}
	
	//Finds the distance between 2 Point2D
	public double DistanceBetweenPoints2D(pt2D Pt1, pt2D Pt2)
	{
		return (Math.Sqrt(Math.Pow((Pt2.X - Pt1.X), 2) + Math.Pow((Pt2.Y - Pt1.Y), 2)));
	}
	//Finds the distance between 2 Point3D
	public double DistanceBetweenPoints2D(pt3D Pt1, pt3D Pt2)
	{
		return (Math.Sqrt(Math.Pow((Pt2.X - Pt1.X), 2) + Math.Pow((Pt2.Y - Pt1.Y), 2)));
	}
	//Finds the distance between 2 Point2D and Point3D
	public double DistanceBetweenPoints2D(pt2D Pt1, pt3D Pt2)
	{
		return (Math.Sqrt(Math.Pow((Pt2.X - Pt1.X), 2) + Math.Pow((Pt2.Y - Pt1.Y), 2)));
	}
	public double DistanceBetweenPoints2D(pt3D Pt1, pt2D Pt2)
	{
		return (Math.Sqrt(Math.Pow((Pt2.X - Pt1.X), 2) + Math.Pow((Pt2.Y - Pt1.Y), 2)));
	}
	
	public double DistanceBetweenPoints3D(pt3D Pt1, pt3D Pt2)
	{
		return (Math.Sqrt(Math.Pow((Pt2.X - Pt1.X), 2) + Math.Pow((Pt2.Y - Pt1.Y), 2) + Math.Pow((Pt2.Z - Pt1.Z), 2)));
	}
	
	public pt2D Point2dZero()
	{
	    pt2D p;
	    p.X = 0;
	    p.Y = 0;
	    return p;
	}
	
	public pt3D Point3dZero()
	{
	   pt3D p;
	   p.X = 0;
	   p.Y = 0;
	   p.Z = 0;
	   return p;
	}
	#endregion
	
	#region "Line Distance"
	/// <summary>
	/// Returns the smallest distance from TestPt to any segment of the polyline and sets intPoint
	/// to the nearest point. LinePts needs at least two points. Segments shorter than ZERO report
	/// -1 and are skipped. So is a segment where the point lies within ZERO, so a point on the line
	/// does not return 0.
	/// </summary>
	public double DistancePointToLineString2D(pt2D TestPt, pt2D[] LinePts, ref pt2D intPoint, ref LineSide WhatSide)
	{

	double minDistance;
	double newDistance;
	double theDistance;
	int i;
	int firstPoint;
	int lastPoint;
	LineSide tempWhatSide;
	pt2D tempPoint = default(pt2D);

	firstPoint = Information.LBound(LinePts, 1);
	// The upper bound is the last start index, so LinePts[i + 1] stays in range.
	lastPoint = Information.UBound(LinePts, 1) - 1;

	minDistance = MIN_START;
	// The side defaults to the first segment, so WhatSide is set even when no segment wins. In
	// that case intPoint is left as the caller passed it and MIN_START is returned.
	tempWhatSide = WhatSideIsPointOn(LinePts[firstPoint], LinePts[firstPoint+1], TestPt);
	for (i = firstPoint; i <= lastPoint; i++)
	{

		theDistance = DistancePointToLine2D(TestPt, LinePts[i], LinePts[i+1], ref tempPoint);
		
		//this points closest distance to the linestring segment
		if (theDistance >= ZERO) 
		{
			newDistance = Math.Min(minDistance, theDistance);
			
			if (newDistance < minDistance)
			{
				minDistance = newDistance;
				intPoint = tempPoint;
				tempWhatSide = WhatSideIsPointOn(LinePts[i], LinePts[i+1], TestPt);
			}
		}
	}
	WhatSide = tempWhatSide;
	return minDistance;
	}
	
	/// <summary>
	/// Projects the points to XY and measures there. The returned intPoint always has Z = 0.
	/// </summary>
	public double DistancePointToLineString2D(pt3D TestPt, pt3D[] LinePts, ref pt3D intPoint, ref LineSide WhatSide)
	{

	double minDistance;
	double newDistance;
	double theDistance;
	int i;
	int firstPoint;
	int lastPoint;
	
	LineSide tempWhatSide;
	pt2D[] tempPoints;
	pt2D tempIntPoint = default(pt2D);

	firstPoint = Information.LBound(LinePts, 1);
	lastPoint = Information.UBound(LinePts, 1);

	
	// C# arrays start at 0, so index i maps directly into this copy.
	tempPoints = new pt2D[lastPoint + 1];
	
	for (i = firstPoint; i <= lastPoint; i++)
	{
		tempPoints[i] = ConvertPt3dToPt2d(LinePts[i]);
	}
	
	lastPoint = lastPoint - 1;
	
	var testPt = ConvertPt3dToPt2d(TestPt);
	
	minDistance = MIN_START;
	tempWhatSide = WhatSideIsPointOn(tempPoints[firstPoint], tempPoints[firstPoint+1], testPt);
	for (i = firstPoint; i <= lastPoint; i++)
	{

		theDistance = DistancePointToLine2D(testPt, tempPoints[i], tempPoints[i+1], ref tempIntPoint);
		
		//this points closest distance to the linestring segment
		if (theDistance >= ZERO) 
		{
			newDistance = Math.Min(minDistance, theDistance);
			
			if (newDistance < minDistance)
			{
				minDistance = newDistance;
				intPoint = ConvertPt2dToPt3d(tempIntPoint, 0);
				tempWhatSide = WhatSideIsPointOn(tempPoints[i], tempPoints[i+1], testPt);
			}
		}
	}
	WhatSide = tempWhatSide;
	return minDistance;
	}
	//Given a point and a line segment, this returns the closest point on the
	//line segment to the point
	public double DistancePointToLine2D(pt2D TestPt, pt2D LinePt1, pt2D LinePt2, ref pt2D IntPt)
	{

		double lineSegLength = DistanceBetweenPoints2D(LinePt1, LinePt2);

		//Check the incoming testPoint to validate the value
		if (lineSegLength < ZERO)
		{
			return (-1);
		}
		//Finds the point on the line segment that is closest to PointInSpace, as a
		//percentage from 0.0 (LineSegStart) to 1.0 (LineSegEnd)
		double perpPercent1To0 = ((TestPt.X - LinePt1.X) * (LinePt2.X - LinePt1.X) + (TestPt.Y - LinePt1.Y) * (LinePt2.Y - LinePt1.Y));
		perpPercent1To0 = perpPercent1To0 / (lineSegLength * lineSegLength);
		
		//Closest point is either of the segment's endpoints
		if (perpPercent1To0 < ZERO | perpPercent1To0 > 1.0f) 
		{
			var dist1 = DistanceBetweenPoints2D(TestPt, LinePt1);
			var dist2 = DistanceBetweenPoints2D(TestPt, LinePt2);
			if (dist1 > dist2) 
			{
				IntPt = LinePt2;
				return (dist2);
			}
			else
			{
				IntPt = LinePt1;
				return (dist1);
			}
		}			
		   
		//otherwise, find the closest point along the line
		IntPt.X = LinePt1.X + (perpPercent1To0 * (LinePt2.X - LinePt1.X));
		IntPt.Y = LinePt1.Y + (perpPercent1To0 * (LinePt2.Y - LinePt1.Y));
		return (DistanceBetweenPoints2D(TestPt, IntPt));

	}
	
	/// <summary>
	/// The pt3D overload measures in XY only. The Z of IntPt is carried over from the endpoint or
	/// left as passed in.
	/// </summary>
	public double DistancePointToLine2D(pt3D TestPt, pt3D LinePt1, pt3D LinePt2, ref pt3D IntPt)
	{

		double lineSegLength = DistanceBetweenPoints2D(LinePt1, LinePt2);

		//Check the incoming testPoint to validate the value
		if (lineSegLength < ZERO )
		{
			return (-1);
		}
		//Finds the point on the line segment that is closest to PointInSpace, as a
		//percentage from 0.0 (LineSegStart) to 1.0 (LineSegEnd)
		double perpPercent1To0 = ((TestPt.X - LinePt1.X) * (LinePt2.X - LinePt1.X) + (TestPt.Y - LinePt1.Y) * (LinePt2.Y - LinePt1.Y));
		perpPercent1To0 = perpPercent1To0 / (lineSegLength * lineSegLength);
		
		//Closest point is either of the segment's endpoints
		if (perpPercent1To0 < ZERO || perpPercent1To0 > 1.0f) 
		{
			var dist1 = DistanceBetweenPoints2D(TestPt, LinePt1);
			var dist2 = DistanceBetweenPoints2D(TestPt, LinePt2);
			if (dist1 > dist2) 
			{
				IntPt = LinePt2;
				return (dist2);
			}
			else
			{
				IntPt = LinePt1;
				return (dist1);
			}
		}			
		   
		//otherwise, find the closest point along the line
		IntPt.X = LinePt1.X + (perpPercent1To0 * (LinePt2.X - LinePt1.X));
		IntPt.Y = LinePt1.Y + (perpPercent1To0 * (LinePt2.Y - LinePt1.Y));
		return (DistanceBetweenPoints2D(TestPt, IntPt));
	}
	
	
//3d

	//for Line3d objects
	/// <summary>
	/// Calculates the distance from the Test Point to the line through LineStart and LineEnd
	/// </summary>
	public double DistancePointToLine3D(pt3D TestPt, pt3D LineStart, pt3D LineEnd) 
	{

		double u = (LineEnd.X - LineStart.X);
		double v = (LineEnd.Y - LineStart.Y) ;
		double w = (LineEnd.Z - LineStart.Z);
		//Square of the length of the line

		double t = ((u * u) + (v * v) + (w * w));

		//The test point as seen from the line's start
		double pX = TestPt.X - LineStart.X, pY = TestPt.Y - LineStart.Y, pZ = TestPt.Z - LineStart.Z;

		double dotProduct = ((u * pX) + (v * pY) + (w * pZ));

		//Its squared distance from the start, less the square of its projection along the line
		double squaredDistance = (pX * pX) + (pY * pY) + (pZ * pZ);

		double projection = dotProduct / Math.Sqrt(t);

		return (Math.Sqrt(Math.Max(0, squaredDistance - (projection * projection))) );

	}	
	
	/// <summary>
	/// The distance from point 2 to a plane through point 1 with normal (nx2, ny2, nz2) is |(P2 -
	/// P1) · n| / |n|. A zero normal divides by zero.
	/// </summary>
	public double DistancePointToPlane(double X1, double Y1, double z1, double X2, double Y2, double z2, double nx2, double ny2, double nz2) 
	{

		double acX = (X2 - X1);
		
		double acY = (Y2 - Y1);
		
		double acZ = (z2 - z1);

			double dotProduct = ((acX * nx2) + (acY * ny2) + (acZ * nz2));

		double normalLength = (Math.Sqrt((nx2 * nx2) + (ny2 * ny2) + (nz2 * nz2)));

		return (Math.Abs(dotProduct / normalLength));

	}
	
	public double DistanceLineToLine(pt3D Line1_Start, pt3D Line1_End, pt3D Line2_Start, pt3D Line2_End)
	{
		//Finds the distance between the two lines

			double tempX = 0;
			double tempY = 0;
			double tempZ = 0;

		//the cross product of the two directions is their common normal, zero when they are parallel
		VectorCrossProduct(ref tempX, ref tempY, ref tempZ, Line1_End.X - Line1_Start.X, Line1_End.Y - Line1_Start.Y, Line1_End.Z - Line1_Start.Z, Line2_End.X - Line2_Start.X, Line2_End.Y - Line2_Start.Y, Line2_End.Z - Line2_Start.Z);
		if (IsZero(Math.Sqrt((tempX * tempX) + (tempY * tempY) + (tempZ * tempZ)), ZERO))
		{
			//the lines are parallel, so just return the distance using the PointToLine method
			return (DistancePointToLine3D(Line2_End, Line1_Start, Line1_End));
		}
		else {
			//the distance along the common normal from line 1 to line 2
			return (DistancePointToPlane(Line1_Start.X, Line1_Start.Y, Line1_Start.Z, Line2_Start.X, Line2_Start.Y, Line2_Start.Z, tempX, tempY, tempZ));
		}

	}
	
	#endregion
	
	
	#region "Line based functions"
	//functions that find a middle point on a line, get points at a designated distance along a line
	//vector functions
	
	
	public pt2D MidPointOnLine2D(pt2D pt1, pt2D pt2)
	{
		pt2D p;
		p.X = ((pt1.X + pt2.X) / 2);
		p.Y = ((pt1.Y + pt2.Y) / 2);
		return p;
	}
	/// <summary>
	/// Only X and Y are averaged. The Z of the result stays 0.
	/// </summary>
	public pt3D MidPointOnLine2D(pt3D pt1, pt3D pt2)
	{
		pt3D p = new pt3D();
		p.X = ((pt1.X + pt2.X) / 2);
		p.Y = ((pt1.Y + pt2.Y) / 2);
		return p;
	}
	public pt3D MidPointOnLine3D(pt3D pt1, pt3D pt2)
	{
		pt3D p;
		p.X = ((pt1.X + pt2.X) / 2);
		p.Y = ((pt1.Y + pt2.Y) / 2);
		p.Z = ((pt1.Z + pt2.Z) / 2);
		return p;
	}
	/// <summary>
	/// Produces numPoints points starting at pt1, each a 1/numPoints step along the line, so pt2 is
	/// reached only through the overshoot branch. For example, (0,0) to (10,0) with 5 points gives
	/// x = 0, 2, 4, 6, 8.
	/// </summary>
	public pt2D[] PointsAlongLine2D(pt2D pt1, pt2D pt2, int numPoints)
	{
		pt2D[] points;
		//Normalize the vector and place it on the z axis
		double vX = pt2.X - pt1.X;
		double vY = pt2.Y - pt1.Y;
		double length = DistanceBetweenPoints2D(pt1,pt2);
	
		double incrementDistance;
		double converted = Convert.ToDouble(numPoints);
		
		incrementDistance = length / converted;
		
		double incrementX = vX / converted;
		double incrementY = vY / converted;

		int i;
		//Zero / Start
		int start2 = 0;
		//Bound at numCircleSegments
		int end2 = numPoints - 1;
		points = new pt2D[end2 + 1];
		
		for (i = start2; i <= end2; i++)
		{
			//last point due to precision errors
			if (i * incrementDistance > length)
			{
				if (PointsAreEqual(pt2, points[i - 1]))
				{
					i = (i - 1);
					Array.Resize(ref points, i + 1);
				}
				else
				{
				
					points[i] = pt2;
				
					//properly size the points array, otherwise the bounds are too large, we checked that this
					//wasn't a duplicate of the prev point 
					Array.Resize(ref points, i + 1);
					
				}
				break;

			}
			
			points[i].X = pt1.X + (incrementX * i);
			points[i].Y = pt1.Y + (incrementY * i);
			
		}


		return points;
	}
	
	/// <summary>
	/// The Z of each generated point stays 0 because only X and Y are written. The one exception is
	/// pt2 when it is added.
	/// </summary>
	public pt3D[] PointsAlongLine2D(pt3D pt1, pt3D pt2, int numPoints)
	{
		pt3D[] points;
		//Normalize the vector and place it on the z axis
		double vX = pt2.X - pt1.X;
		double vY = pt2.Y - pt1.Y;
		double length = DistanceBetweenPoints2D(pt1,pt2);
	
		double incrementDistance;
		double converted = Convert.ToDouble(numPoints);
		
		incrementDistance = length / converted;
		
		double incrementX = vX / converted;
		double incrementY = vY / converted;

		int i;
		//Zero / Start
		int start2 = 0;
		//Bound at numCircleSegments
		int end2 = numPoints - 1;
		points = new pt3D[end2 + 1];
		
		for (i = start2; i <= end2; i++)
		{
			//last point due to precision errors
			if (i * incrementDistance > length)
			{
				if (PointsAreEqual(pt2, points[i - 1]))
				{
					i = (i - 1);
					Array.Resize(ref points, i + 1);
				}
				else
				{
				
					points[i] = pt2;
				
					//properly size the points array, otherwise the bounds are too large, we checked that this
					//wasn't a duplicate of the prev point 
					Array.Resize(ref points, i + 1);
					
				}
				break;

			}
			
			points[i].X = pt1.X + (incrementX * i);
			points[i].Y = pt1.Y + (incrementY * i);
			
		}


		return points;
	}
	
	/// <summary>
	/// The count is Convert.ToInt32(length / distanceBtwnPts), which rounds to the nearest whole
	/// number, with midpoints going to the even one. For example, a length of 10 with a spacing of
	/// 3 gives 3.33, so there are 3 points at 0, 3 and 6. The step is recomputed from the count, so
	/// it can differ slightly from the requested spacing.
	/// </summary>
	public pt2D[] PointsAlongLine2D(pt2D pt1, pt2D pt2, double distanceBtwnPts)
	{
		pt2D[] points;

		//Normalize the vector and place it on the z axis
		double vX = pt2.X - pt1.X;
		double vY = pt2.Y - pt1.Y;
		double length = DistanceBetweenPoints2D(pt1, pt2);
		
		//Nicely divisble by this distance
		var converted = (length / distanceBtwnPts);
		
		double incrementX = vX / converted;
		double incrementY = vY / converted;

		int i;
		//Zero / Start
		int start2 = 0;
		//Bound at numCircleSegments
		int end2 = Convert.ToInt32(converted) - 1;
		points = new pt2D[end2 + 1];
		
		for (i = start2; i <= end2; i++)
		{
			//last point due to precision errors
			if (i * distanceBtwnPts > length)
			{
				if (PointsAreEqual(pt2, points[i - 1]))
				{
					i = (i - 1);
					Array.Resize(ref points, i + 1);
				}
				else
				{
				
					points[i] = pt2;
				
					//properly size the points array, otherwise the bounds are too large, we checked that this
					//wasn't a duplicate of the prev point 
					Array.Resize(ref points, i + 1);
					
				}
				break;

			}
			
			points[i].X = pt1.X + (incrementX * i);
			points[i].Y = pt1.Y + (incrementY * i);
			
		}


		return points;
	}
	
	public pt3D[] PointsAlongLine2D(pt3D pt1, pt3D pt2, double distanceBtwnPts)
	{
		pt3D[] points;

		//Normalize the vector and place it on the z axis
		double vX = pt2.X - pt1.X;
		double vY = pt2.Y - pt1.Y;
		double length = DistanceBetweenPoints2D(pt1, pt2);
		
		//Nicely divisble by this distance
		var converted = (length / distanceBtwnPts);
		
		double incrementX = vX / converted;
		double incrementY = vY / converted;

		int i;
		//Zero / Start
		int start2 = 0;
		//Bound at numCircleSegments
		int end2 = Convert.ToInt32(converted) - 1;
		points = new pt3D[end2 + 1];
		
		for (i = start2; i <= end2; i++)
		{
			//last point due to precision errors
			if (i * distanceBtwnPts > length)
			{
				// Compares only XY, since generated points have Z = 0.
				if (PointsAreEqualXY(pt2, points[i - 1]))
				{
					i = (i - 1);
					Array.Resize(ref points, i + 1);
				}
				else
				{
				
					points[i] = pt2;
				
					//properly size the points array, otherwise the bounds are too large, we checked that this
					//wasn't a duplicate of the prev point 
					Array.Resize(ref points, i + 1);
					
				}
				break;

			}
			
			points[i].X = pt1.X + (incrementX * i);
			points[i].Y = pt1.Y + (incrementY * i);
			
		}


		return points;
	}
	
	/// <summary>
	/// Loops from 0 to numPoints inclusive, giving numPoints + 1 points that end on pt2. For
	/// example, 0 to 10 with 5 steps gives 0, 2, 4, 6, 8, 10.
	/// </summary>
	public System.Collections.Generic.List<pt3D> PointListAlongLine3D(pt3D pt1, pt3D pt2, int numPoints)
	{
		var pts = new System.Collections.Generic.List<pt3D>();

		//Normalize the vector and place it on the z axis
		double vX = pt2.X - pt1.X;
		double vY = pt2.Y - pt1.Y;
		double vZ = pt2.Z - pt1.Z;
		double length = DistanceBetweenPoints3D(pt1,pt2);
	
		double incrementDistance;
		double converted = Convert.ToDouble(numPoints);
		
		incrementDistance = length / converted;
		
		double incrementX = vX / converted;
		double incrementY = vY / converted;
		double incrementZ = vZ / converted;
		
		int i;
		//Zero / Start
		int start2 = 0;
		//Bound at numCircleSegments
		int end2 = numPoints;
		
		var lastPt = new pt3D();
		var curPt = new pt3D();
		
		for (i = start2; i <= end2; i++)
		{
			//last point due to precision errors
			if (i * incrementDistance > length)
			{
				
				// lastPt starts at the origin. If the overshoot happens on the first pass, pt2 is
				// compared with (0,0,0).
				if(PointsAreEqual(pt2, lastPt) == false)
				{
					pts.Add(pt2);
				}

				break;

			}
			
			curPt.X = pt1.X + (incrementX * i);
			curPt.Y = pt1.Y + (incrementY * i);
			curPt.Z = pt1.Z + (incrementZ * i);
			
			pts.Add(curPt);

			lastPt = curPt;
		}

		return pts;
	}
	
	/// <summary>
	/// Sized numPoints + 1 so the inclusive loop can store the end point at i = numPoints.
	/// </summary>
	public pt3D[] PointsAlongLine3D(pt3D pt1, pt3D pt2, int numPoints)
	{
		pt3D[] points;

		//Normalize the vector and place it on the z axis
		double vX = pt2.X - pt1.X;
		double vY = pt2.Y - pt1.Y;
		double vZ = pt2.Z - pt1.Z;
		double length = DistanceBetweenPoints3D(pt1,pt2);
	
		double incrementDistance;
		double converted = Convert.ToDouble(numPoints);
		
		incrementDistance = length / converted;
		
		double incrementX = vX / converted;
		double incrementY = vY / converted;
		double incrementZ = vZ / converted;
		
		int i;
		//Zero / Start
		int start2 = 0;
		//Bound at numCircleSegments
		int end2 = numPoints;
		
		points = new pt3D[end2 + 1];
		
		for (i = start2; i <= end2; i++)
		{
			//last point due to precision errors
			if (i * incrementDistance > length)
			{
				if (PointsAreEqual(pt2, points[i-1]))
				{
					i = (i - 1);
					Array.Resize(ref points, i + 1);
				}
				else
				{
				
					points[i] = pt2;
				
					//properly size the points array, otherwise the bounds are too large, we checked that this
					//wasn't a duplicate of the prev point 
					Array.Resize(ref points, i + 1);
					
				}
				break;

			}
			
			points[i].X = pt1.X + (incrementX * i);
			points[i].Y = pt1.Y + (incrementY * i);
			points[i].Z = pt1.Z + (incrementZ * i);
		}


		return points;
	}
	
	public pt3D[] PointsAlongLine3D(pt3D pt1, pt3D pt2, double distanceBtwnPts)
	{
		pt3D[] points;

		//Normalize the vector and place it on the z axis
		double vX = pt2.X - pt1.X;
		double vY = pt2.Y - pt1.Y;
		double vZ = pt2.Z - pt1.Z;
		double length = DistanceBetweenPoints3D(pt1, pt2);
		
		//Nicely divisble by this distance
		var converted = (length / distanceBtwnPts);
		
		double incrementX = vX / converted;
		double incrementY = vY / converted;
		double incrementZ = vZ / converted;

		int i;
		//Zero / Start
		int start2 = 0;
		//Bound at numCircleSegments
		int end2 = Convert.ToInt32(converted) - 1;
		points = new pt3D[end2 + 1];
		
		for (i = start2; i <= end2; i++)
		{
			//last point due to precision errors
			if (i * distanceBtwnPts > length)
			{
				//Did I touch the end of the line?
				if (PointsAreEqual(pt2, points[i - 1]))
				{
					i = (i - 1);
				}
				else
				{
					points[i] = pt2;
				}

				Array.Resize(ref points, i + 1);
					
				break;

			}
			
			points[i].X = pt1.X + (incrementX * i);
			points[i].Y = pt1.Y + (incrementY * i);
			points[i].Z = pt1.Z + (incrementZ * i);
			
		}
		
		//Did I add an extra point since distanceBetweenPoints cuts off short
		if (i > end2)
		{
			//Did I end with the final point of the line?
			if (PointsAreEqual(pt2, points[end2]) == false)
			{
				
				i = end2 + 1;
				Array.Resize(ref points, i + 1);
				points[i].X = pt2.X;
				points[i].Y = pt2.Y;
				points[i].Z = pt2.Z;
			}
		}

		return points;
	}

	#endregion
	
	#region "Vector Operations"
	
	//-----------------------------------------------------------------------------
	
	public pt2D VectorAdd2D(pt2D Vector1, pt2D Vector2)
	{
		pt2D v;
		v.X = Vector1.X + Vector2.X;
		v.Y = Vector1.Y + Vector2.Y;
		return v;
	}
	public pt3D VectorAdd3D(pt3D Vector1, pt3D Vector2)
	{
		pt3D v;
		v.X = Vector1.X + Vector2.X;
		v.Y = Vector1.Y + Vector2.Y;
		v.Z = Vector1.Z + Vector2.Z;
		return v;
	}
	/// <summary>
	/// Returns Vector2 minus Vector1, the vector pointing from Vector1 to Vector2.
	/// </summary>
	public pt2D VectorSubract2D(pt2D Vector1, pt2D Vector2)
	{
	    pt2D v;
	    v.X = Vector2.X - Vector1.X;
	    v.Y = Vector2.Y - Vector1.Y;
	    return v;
	}
	public pt3D VectorSubract3D(pt3D Vector1, pt3D Vector2)
	{
	    pt3D v;
	    v.X = Vector2.X - Vector1.X;
	    v.Y = Vector2.Y - Vector1.Y;
	    v.Z = Vector2.Z - Vector1.Z;
	    return v;
	}
	
	//-----------------------------------------------------------------------------
	
	
	public void VectorCrossProduct(ref double X, ref double Y, ref double Z, double x1, double y1, double z1, double x2, double y2, double z2)
	{
		X = (y1 * z2) - (z1 * y2);
		Y = (z1 * x2) - (x1 * z2);
		Z = (x1 * y2) - (y1 * x2);
	}
	
	/// <summary>
	/// Gives the direction from Vector1 to Vector2 turned 90 degrees clockwise. For example, the
	/// direction (1,0) becomes (0,-1).
	/// </summary>
	public pt2D VectorCrossProduct2D(pt2D Vector1, pt2D Vector2)
	{
		var retVector = new pt2D();

		retVector.X = Vector2.Y - Vector1.Y;
		retVector.Y = (Vector2.X - Vector1.X) * -1;
	
		return retVector;
	}
	
	public pt3D VectorCrossProduct3D(pt3D Vector1, pt3D Vector2)
	{
		var retVector = new pt3D();

		retVector.X = Vector1.Y * Vector2.Z - Vector1.Z * Vector2.Y;
		retVector.Y = Vector1.Z * Vector2.X - Vector1.X * Vector2.Z;
		retVector.Z = Vector1.X * Vector2.Y - Vector1.Y * Vector2.X;

		return retVector;
	}

	
	//Sets the length of the vector
	public void VectorSetLength(double L, ref double X, ref double Y, ref double Z)
	{
		double D;

        
		D = (L / Math.Sqrt((X * X) + (Y * Y) + (Z * Z)));
		X = (X * D);
		Y = (Y * D);
		Z = (Z * D);

	}
	#endregion
	
	#region "Slope and Intercept"
	
	//YIntercept
	public double YIntercept2D(double pt1X, double pt1Y,double dSlope)
	{
		if(Information.IsNothing(dSlope))
		{
			return 0;
		}
		else
		{
			return (-(dSlope * pt1X) + pt1Y);
		}
	}
		
	public double YIntercept2D(pt2D Pt1, double dSlope)
	{
		return YIntercept2D(Pt1.X, Pt1.Y, dSlope);
	}
	public double YIntercept2D(pt3D Pt1, double dSlope)
	{
		return YIntercept2D(Pt1.X, Pt1.Y, dSlope);
	}
	
	public double YIntercept2D(double pt1X, double pt1Y, double pt2X, double pt2Y)
	{
	    double dSlope = SlopeOfLine2D(pt1X, pt1Y, pt2X, pt2Y);
	
		return YIntercept2D(pt1X, pt1Y, dSlope);
	}
	
	public double YIntercept2D(pt2D Pt1, pt2D Pt2)
	{
	    double dSlope = SlopeOfLine2D(Pt1, Pt2);
	
		return YIntercept2D(Pt1.X, Pt1.Y, dSlope);
	}
	
	public double YIntercept2D(pt3D Pt1, pt3D Pt2)
	{
	    double dSlope = SlopeOfLine2D(Pt1, Pt2);
	
		return YIntercept2D(Pt1.X, Pt1.Y, dSlope);
	}
	
	//Slope of Line
	public double SlopeOfLine3D(pt3D LinePt1, pt3D LinePt2)
	{
		// Grade is the rise over the horizontal run. For example, 2 up over 100 across gives 0.02.
		// A zero run gives an infinite or NaN result.
		return (LinePt2.Z - LinePt1.Z) / DistanceBetweenPoints2D(LinePt1, LinePt2);
	}

	public double SlopeOfLine2D(pt3D Pt1, pt3D Pt2)
	{
	    return SlopeOfLine2D(Pt1.X, Pt1.Y, Pt2.X, Pt2.Y);
	}
	
	public double SlopeOfLine2D(pt2D Pt1, pt2D Pt2)
	{
	    return SlopeOfLine2D(Pt1.X, Pt1.Y, Pt2.X, Pt2.Y);
	}
	
	/// <summary>
	/// Double division does not throw. A vertical line gives ±Infinity, and coincident points give
	/// NaN.
	/// </summary>
	public double SlopeOfLine2D(double Pt1X, double Pt1Y, double Pt2X, double Pt2Y)
	{
		try
		{
			return ((Pt2Y - Pt1Y) / (Pt2X - Pt1X));
		}catch (Exception)
		{
			return 0;
		}
	}
	
	/// <summary>
	/// The slope is shown as a percent. For example, 0.0234 becomes 2.34 before formatting, and the
	/// "#." format drops the decimals. A value that formats to nothing is reported as HORIZONTAL.
	/// </summary>
	public string SlopeOutput(double slope, double maxslope)
	{
		if (IsZero(slope, ZERO) )
		{
			return "HORIZONTAL";
		}
		else if (slope.ToString() == "NaN" || double.IsInfinity(slope))
		{
			return "VERTICAL";
		}
		else 
		{
		    var retVal1 = slope * 100;
		    var retVal2 = Strings.Format(retVal1, "#." );

			if (Strings.Len(retVal2) == 0) 
			{
				return "HORIZONTAL";
			}
			else
			{
				return retVal2 + "%";
			}
		}
	}
	
	/// <summary>
	/// The same as above, but shown with two decimals.
	/// </summary>
	public string SlopeOutput(double slope)
	{
		if (IsZero(slope))
		{
			return "HORIZONTAL";
		}
		else if (slope.ToString() == "NaN" || double.IsInfinity(slope))
		{
			return "VERTICAL";
		}
		else 
		{
		    var retVal1 = slope * 100;

		    var retVal2 = Strings.Format(retVal1, "#.00" );
			if (Strings.Len(retVal2) == 0) 
			{
				return "HORIZONTAL";
			}
			else
			{
				return retVal2 + "%";
			}
		}
	}
	#endregion
	
	#region "Areas"
	
	public double AreaTriangle(double Base, double Height)
	{
		return ((Base * .5) * Height);
	}
	
	public double AreaRectangle(double Base, double Height)
	{
		return (Base * Height);
	}
	
	public double AreaTrapezoid(double Base1, double Base2, double Height)
	{
		return (.5 * (Base1 + Base2) * Height);
	}
	
	/// <summary>
	/// Sums trapezoids in the plane of the two coordinates kept. The sum is then scaled by the
	/// normal's length over the component of the dropped axis, to give the area in 3D.
	/// </summary>
	public double AreaPolygon3D(pt3D[] points)
	{
		int I;
		int start = 0;
		int end;
		double Area;

	    // The normal comes from the first two edges.
	    var v1 = VectorCrossProduct3D(VectorSubract3D(points[start], points[start + 1]), VectorSubract3D(points[start + 1], points[start + 2]));
	    var NormalizedLength = (Math.Sqrt(Math.Pow(Math.Abs(v1.X), 2) + Math.Pow(Math.Abs(v1.Y), 2) + Math.Pow(Math.Abs(v1.Z), 2)));
	    var X = Math.Abs(v1.X);
	    var Y = Math.Abs(v1.Y);
	    var Z = Math.Abs(v1.Z);

	    int ExcludeCoord;
   		if (X > Y) {
   			ExcludeCoord = 1;
   		} else if (Y > Z) {
   			ExcludeCoord = 2;
   		} else {
   			ExcludeCoord = 3;
   		}
        
		Area = 0;
		start = Information.LBound(points, 1);
		end = Information.UBound(points, 1) -1;
		
		for (I = start; I <= end; I++)
		{
			switch (ExcludeCoord)
			{
			case  1:
				Area = Area  + (((points[I + 1].Y)  -  (points[I].Y )) * ((points[I + 1].Z)  +  (points[I].Z))) / 2;
				break;
			case  2:
				Area = Area  + (((points[I + 1].X)  -  (points[I].X )) * ((points[I + 1].Z)  +  (points[I].Z))) / 2;
				break;
			default:
				Area = Area  + (((points[I + 1].X)  -  (points[I].X)) * ((points[I + 1].Y)  +  (points[I].Y) )) / 2;
				break;
			}
		}

        switch (ExcludeCoord)
   		{
   		case  1:
   			Area = Area  * NormalizedLength / X;
   			break;
   		case  2:
   		    Area = Area  * NormalizedLength / Y;
   			break;
   		default:
   			Area = Area  * NormalizedLength / Z;
   			break;
   		}

        return (Area);
	}
	
	//Does it start low to high, or high back to low
	public LineOrientation LineStringOrientation2D(pt2D[] points)
	{
		pt2D pLow;
		pLow.X = 0;
		pLow.Y = 0;

		pt2D pHigh;
		pHigh.X = 0;
		pHigh.Y = 0;

		RangeLineString2D(points, ref pLow, ref pHigh);
		
		double dToEnd = DistanceBetweenPoints2D(points[0], pHigh);
		double dToBegin = DistanceBetweenPoints2D(points[0], pLow);

		if (dToEnd <= dToBegin)
		{
			return LineOrientation.LowToHigh;
		}
		else
		{
			return LineOrientation.HighToLow;
		}
	}
	
	//Does it start low to high, or high back to low
	public LineOrientation LineStringOrientation2D(pt3D[] points)
	{
		pt3D pLow;
		pLow.X = 0;
		pLow.Y = 0;
		pLow.Z = 0;

		pt3D pHigh;
		pHigh.X = 0;
		pHigh.Y = 0;
		pHigh.Z = 0;

		RangeLineString2D(points, ref pLow, ref pHigh);
		
		double dToEnd = DistanceBetweenPoints2D(points[0], pHigh);
		double dToBegin = DistanceBetweenPoints2D(points[0], pLow);

		if (dToEnd <= dToBegin)
		{
			return LineOrientation.LowToHigh;
		}
		else
		{
			return LineOrientation.HighToLow;
		}
	}
	
	//Does it start low to high, or high back to low
	public LineOrientation LineStringOrientation3D(pt3D[] points)
	{
		pt3D pLow;
		pLow.X = 0;
		pLow.Y = 0;
		pLow.Z = 0;

		pt3D pHigh;
		pHigh.X = 0;
		pHigh.Y = 0;
		pHigh.Z = 0;

		RangeLineString3D(points, ref pLow, ref pHigh);
		
		double dToEnd = DistanceBetweenPoints2D(points[0], pHigh);
		double dToBegin = DistanceBetweenPoints2D(points[0], pLow);

		if (dToEnd <= dToBegin)
		{
			return LineOrientation.LowToHigh;
		}
		else
		{
			return LineOrientation.HighToLow;
		}
	}

	/// <summary>
	/// The start point counts as low-to-high when it is no farther from the box's high corner than
	/// from its low corner.
	/// </summary>
	public LineOrientation LineOrientation2D(pt2D ptStart, pt2D ptEnd)
	{
		pt2D pLow;
		pLow.X = 0;
		pLow.Y = 0;

		pt2D pHigh;
		pHigh.X = 0;
		pHigh.Y = 0;

		RangeLine2D(ptStart, ptEnd, ref pHigh, ref pLow);
		
		double dToEnd = DistanceBetweenPoints2D(ptStart, pHigh);
		double dToBegin = DistanceBetweenPoints2D(ptStart, pLow);

		if (dToEnd >= dToBegin)
		{
			return LineOrientation.LowToHigh;
		}
		else
		{
			return LineOrientation.HighToLow;
		}
	}
	
	//Does it start low to high, or high back to low
	public LineOrientation LineOrientation2D(pt3D ptStart, pt3D ptEnd)
	{
		pt3D pLow;
		pLow.X = 0;
		pLow.Y = 0;
		pLow.Z = 0;

		pt3D pHigh;
		pHigh.X = 0;
		pHigh.Y = 0;
		pHigh.Z = 0;

		RangeLine2D(ptStart, ptEnd, ref pHigh, ref pLow);
		
		double dToEnd = DistanceBetweenPoints2D(ptStart, pHigh);
		double dToBegin = DistanceBetweenPoints2D(ptStart, pLow);

		if (dToEnd >= dToBegin) {
			return LineOrientation.LowToHigh;
		} else {
			return LineOrientation.HighToLow;
		}
	}
	
	public LineOrientation LineOrientation3D(pt3D ptStart, pt3D ptEnd)
	{
		pt3D pLow;
		pLow.X = 0;
		pLow.Y = 0;
		pLow.Z = 0;

		pt3D pHigh;
		pHigh.X = 0;
		pHigh.Y = 0;
		pHigh.Z = 0;

		RangeLine3D(ptStart, ptEnd, ref pHigh, ref pLow);
		
		double dToEnd = DistanceBetweenPoints2D(ptStart, pHigh);
		double dToBegin = DistanceBetweenPoints2D(ptStart, pLow);

		if (dToEnd >= dToBegin) {
			return LineOrientation.LowToHigh;
		} else {
			return LineOrientation.HighToLow;
		}
	}
	#endregion
	
	#region "Points"
	
	/// <summary>
	/// The offset is To minus From, so adding it to From gives To.
	/// </summary>
	public void PointOffset2D(double ptFromX, double ptFromY, double ptToX, double ptToY, ref double ptOffsetX, ref double ptOffsetY)
	{
		ptOffsetX = ptToX - ptFromX;
		ptOffsetY = ptToY - ptFromY;
	}
	
	public pt2D PointOffset2D(pt2D ptFrom, pt2D ptTo)
	{
	    pt2D p;
	    p.X = 0;
	    p.Y = 0;

	    PointOffset2D(ptFrom.X, ptFrom.Y, ptTo.X, ptTo.Y, ref p.X, ref p.Y);
	    return p;
	}
	
	public pt3D PointOffset2D(pt3D ptFrom, pt3D ptTo)
	{
	    pt3D p;
	    p.X = 0;
	    p.Y = 0;
	    p.Z = 0;

	    PointOffset2D(ptFrom.X, ptFrom.Y, ptTo.X, ptTo.Y, ref p.X, ref p.Y);
	    return p;
	}
	
	public void PointOffset3D(double ptFromX, double ptFromY, double ptFromZ, double ptToX, double ptToY, double ptToZ, ref double ptOffsetX, ref double ptOffsetY, ref double ptOffsetZ )
	{
		ptOffsetX = ptToX - ptFromX;
		ptOffsetY = ptToY - ptFromY;
		ptOffsetZ = ptToZ - ptFromZ;

	}
	
	public pt3D PointOffset3D(pt3D ptFrom, pt3D ptTo)
	{
	    pt3D p;
	    p.X = 0;
	    p.Y = 0;
	    p.Z = 0;

	    PointOffset3D(ptFrom.X, ptFrom.Y, ptFrom.Z, ptTo.X, ptTo.Y, ptTo.Z, ref p.X, ref p.Y, ref p.Z);
	    return p;
	}
	
	public void MoveLine2D(ref double pt1X, ref double pt1Y, ref double pt2X, ref double pt2Y, double ptOffsetX, double ptOffsetY )
	{
		MovePoint2D(ref pt1X, ref pt1Y, ptOffsetX, ptOffsetY);
		MovePoint2D(ref pt2X, ref pt2Y, ptOffsetX, ptOffsetY);
	}
	
	public void MoveLine2D(ref pt2D pt1, ref pt2D pt2, ref pt2D ptOffset)
	{
		MoveLine2D(ref pt1.X, ref pt1.Y, ref pt2.X, ref pt2.Y, ptOffset.X, ptOffset.Y);
	}
	
	public void MoveLine2D(ref pt3D pt1, ref pt3D pt2, ref pt3D ptOffset)
	{
		MoveLine2D(ref pt1.X, ref pt1.Y, ref pt2.X, ref pt2.Y, ptOffset.X, ptOffset.Y);
	}
	
	
	public void MoveLine3D(ref double pt1X, ref double pt1Y, ref double pt1Z, ref double pt2X, ref double pt2Y, ref double pt2Z, double ptOffsetX, double ptOffsetY, double ptOffsetZ )
	{
		MovePoint3D(ref pt1X, ref pt1Y, ref pt1Z, ptOffsetX, ptOffsetY, ptOffsetZ);
		MovePoint3D(ref pt2X, ref pt2Y, ref pt2Z, ptOffsetX, ptOffsetY, ptOffsetZ);
	}
	
	public void MoveLine3D(ref pt3D pt1, ref pt3D pt2, ref pt3D ptOffset)
	{
		MoveLine3D(ref pt1.X, ref pt1.Y, ref pt1.Z, ref pt2.X, ref pt2.Y, ref pt2.Z, ptOffset.X, ptOffset.Y, ptOffset.Z);
	}
	
	public void MovePoint2D(ref double ptX, ref double ptY, double ptOffsetX, double ptOffsetY)
	{
		ptX = (ptX  +  ptOffsetX);
		ptY = (ptY +  ptOffsetY);
	}
	
	public void MovePoint2D(ref pt2D pt, pt2D ptOffset)
	{
		MovePoint2D(ref pt.X, ref pt.Y, ptOffset.X, ptOffset.Y);
	}
	public void MovePoint2D(ref pt3D pt, pt3D ptOffset)
	{
		MovePoint2D(ref pt.X, ref pt.Y, ptOffset.X, ptOffset.Y);
	}
	
	
	public void MovePoint3D(ref double ptX, ref double ptY, ref double ptZ, double ptOffsetX, double ptOffsetY, double ptOffsetZ)
	{
		ptX = ptX + ptOffsetX;
		ptY = ptY + ptOffsetY;
		ptZ = ptZ + ptOffsetZ;
	}
	
	public void MovePoint3D(ref pt3D pt, pt3D ptOffset)
	{
		MovePoint3D(ref pt.X, ref pt.Y, ref pt.Z, ptOffset.X, ptOffset.Y, ptOffset.Z);
	}
	
	public void RangeLineString2D(pt2D[] points, ref pt2D ptHi, ref pt2D ptLo)
	{
		RangePolygon2D(points, ref ptHi, ref ptLo);
	}
	
	public void RangeLineString2D(pt3D[] points, ref pt3D ptHi, ref pt3D ptLo)
	{
		RangePolygon2D(points, ref ptHi, ref ptLo);
	}
	
	public void RangeLineString3D(pt3D[] points, ref pt3D ptHi, ref pt3D ptLo)
	{
		RangePolygon3D(points, ref ptHi, ref ptLo);
	}
	
	/// <summary>
	/// Works per axis, so the low and high outputs are the corners of the bounding box, not the
	/// original endpoints.
	/// </summary>
	public void RangeLine2D(pt2D ptStart, pt2D ptEnd, ref pt2D ptHi, ref pt2D ptLo)
	{
		ptLo.X = Math.Min(ptStart.X, ptEnd.X);
		ptLo.Y = Math.Min(ptStart.Y, ptEnd.Y);

		ptHi.X = Math.Max(ptStart.X, ptEnd.X);
		ptHi.Y = Math.Max(ptStart.Y, ptEnd.Y);

	}
	
	public void RangeLine2D(pt3D ptStart, pt3D ptEnd, ref pt3D ptHi, ref pt3D ptLo)
	{
		ptLo.X = Math.Min(ptStart.X, ptEnd.X);
		ptLo.Y = Math.Min(ptStart.Y, ptEnd.Y);

		ptHi.X = Math.Max(ptStart.X, ptEnd.X);
		ptHi.Y = Math.Max(ptStart.Y, ptEnd.Y);
		
	}
	
	public void RangeLine3D(pt3D ptStart, pt3D ptEnd, ref pt3D ptHi, ref pt3D ptLo)
	{
		ptLo.X = Math.Min(ptStart.X, ptEnd.X);
		ptLo.Y = Math.Min(ptStart.Y, ptEnd.Y);
		ptLo.Z = Math.Min(ptStart.Z, ptEnd.Z);

		ptHi.X = Math.Max(ptStart.X, ptEnd.X);
		ptHi.Y = Math.Max(ptStart.Y, ptEnd.Y);
		ptHi.Z = Math.Max(ptStart.Z, ptEnd.Z);

	}
	
	/// <summary>
	/// Seeded from the first point, so an empty array throws. Only X and Y are ranged. In the pt3D
	/// overload, Z is copied from the first point.
	/// </summary>
	public void RangePolygon2D(pt2D[] points, ref pt2D ptHi, ref pt2D ptLo)
	{
	
		int i;
		int start = Information.LBound(points, 1);
		int end = Information.UBound(points, 1);

		ptHi = points[start];
		ptLo = points[start];
		start = start + 1;

		for (i = start; i <= end; i++)
		{
			ptLo.X = Math.Min(points[i].X, ptLo.X);
			ptLo.Y = Math.Min(points[i].Y, ptLo.Y);

			ptHi.X = Math.Max(points[i].X, ptHi.X);
			ptHi.Y = Math.Max(points[i].Y, ptHi.Y);

		}
	}
	
	public void RangePolygon2D(pt3D[] points, ref pt3D ptHi, ref pt3D ptLo)
	{
		int i;
		int start = Information.LBound(points, 1);
		int end = Information.UBound(points, 1);

		ptHi = points[start];
		ptLo = points[start];
		start = start + 1;

		for (i = start; i <= end; i++)
		{
			ptLo.X = Math.Min(points[i].X, ptLo.X);
			ptLo.Y = Math.Min(points[i].Y, ptLo.Y);

			ptHi.X = Math.Max(points[i].X, ptHi.X);
			ptHi.Y = Math.Max(points[i].Y, ptHi.Y);

		}
	}
	
	
	
	public void RangePolygon3D(pt3D[] points, ref pt3D ptHi, ref pt3D ptLo)
	{
		int i;
		int start = Information.LBound(points, 1);
		int end = Information.UBound(points, 1);

		ptHi = points[start];
		ptLo = points[start];
		start = start + 1;

		for (i = start; i <= end; i++)
		{
			ptLo.X = Math.Min(points[i].X, ptLo.X);
			ptLo.Y = Math.Min(points[i].Y, ptLo.Y);
			ptLo.Z = Math.Min(points[i].Z, ptLo.Z);
			
			ptHi.X = Math.Max(points[i].X, ptHi.X);
			ptHi.Y = Math.Max(points[i].Y, ptHi.Y);
			ptHi.Z = Math.Max(points[i].Z, ptHi.Z);

		}
	}
	
	public pt2D[] CreateRangeBlock(pt2D pt1, pt2D pt2)
	{
		return (CreateRangeBlock(pt1.X, pt1.Y, pt2.X, pt2.Y));
	}
	public pt2D[] CreateRangeBlock(pt3D pt1, pt3D pt2)
	{
		return (CreateRangeBlock(pt1.X, pt1.Y, pt2.X, pt2.Y));
	}
	
	/// <summary>
	/// Builds the axis-aligned box of two corners in the order (minX,minY), (maxX,minY),
	/// (maxX,maxY), (minX,maxY). The fifth point repeats the first, so ring walkers that use i and
	/// i+1 close the box without a special case.
	/// </summary>
	public pt2D[] CreateRangeBlock(double pt1X, double pt1Y, double pt2X, double pt2Y)
	{
	    var retVal = new pt2D[5];


	        var minX = Math.Min(pt1X, pt2X);
			var minY = Math.Min(pt1Y, pt2Y);
	        var maxX = Math.Max(pt1X, pt2X);
	        var maxY = Math.Max(pt1Y, pt2Y);

			retVal[0].X = minX;
			retVal[0].Y = minY;

			retVal[1].X = maxX;
			retVal[1].Y = minY;

			retVal[2].X = maxX;
			retVal[2].Y = maxY;

			retVal[3].X = minX;
			retVal[3].Y = maxY;

			retVal[4] = retVal[0];
			
		return retVal;
	}
	#endregion

    #region "Polygons"

    /// <summary>
    /// Closes the ring on a local copy if needed. Array.Resize makes a new array, so the caller's
    /// array is not touched. Then the standard centroid sums are applied, divided by 6 times the
    /// signed area, which is AreaPolygon2D with its sign turned (it is negative counterclockwise).
    /// </summary>
    public pt2D CentroidPolygon2D(pt2D[] points)
	{
		int numPoints;
		int i;
		int start;
		//as double
		double Area;
		//As Point2d
		pt2D Centroid;
		
		Centroid.X = 0;
		Centroid.Y = 0;

		start = Information.LBound(points, 1);
		numPoints = Information.UBound(points, 1);

		//Add the last point in the array
		if ((FloatEqual(points[start].X, points[numPoints].X, ZERO) 
		    & FloatEqual(points[start].Y, points[numPoints].Y, ZERO))
			== false)
		{
			// After the resize the closing point is at the new last index. The loop bound below
			// then makes i + 1 reach it.
			numPoints += 1;
			Array.Resize(ref points, numPoints + 1);


			points[numPoints].X = points[start].X;
			points[numPoints].Y = points[start].Y;
		}

		numPoints = numPoints - 1;

		for (i = start; i <= numPoints; i++)
		{

			double tmp;
			tmp = points[i].X * points[i + 1].Y - points[i + 1].X * points[i].Y;

			Centroid.X = Centroid.X + (points[i].X + points[i + 1].X) * tmp;
			Centroid.Y = Centroid.Y + (points[i].Y + points[i + 1].Y) * tmp;
		}
		
		Area = AreaPolygon2D(points);
		
		Centroid.X = Centroid.X / 6 / -Area;
		Centroid.Y = Centroid.Y / 6 / -Area;
		return (Centroid);
	}
	
	
	public pt3D CentroidPolygon2D(pt3D[] points)
	{
		
		int numPoints;
		int i;
		int start;
		//as double
		double Area;
		//As Point3d
		pt3D Centroid = default(pt3D);
		
		Centroid.X = 0;
		Centroid.Y = 0;


		start = Information.LBound(points, 1);
		numPoints = Information.UBound(points, 1);

		//Add the last point in the array
		if ((FloatEqual(points[start].X, points[numPoints].X, ZERO) && 
		    FloatEqual(points[start].Y, points[numPoints].Y, ZERO))
			== false)
		{
            numPoints += 1;
            Array.Resize(ref points, numPoints + 1);


			points[numPoints].X = points[start].X;
			points[numPoints].Y = points[start].Y;
		}

		numPoints = numPoints - 1;

		for (i = start; i <= numPoints; i++)
		{

			double tmp;
			tmp = points[i].X * points[i + 1].Y - points[i + 1].X * points[i].Y;

			Centroid.X = Centroid.X + (points[i].X + points[i + 1].X) * tmp;
			Centroid.Y = Centroid.Y + (points[i].Y + points[i + 1].Y) * tmp;
		}
		Area = AreaPolygon2D(points);

		Centroid.X = Centroid.X / 6 / -Area;
		Centroid.Y = Centroid.Y / 6 / -Area;
		Centroid.Z = 0;

		return Centroid;
	}

	public double AreaPolygon2D(pt3D[] points)
	{
		int i;
		int start;
		int end;
		double Area;


		Area = 0;
		start = Information.LBound(points, 1);
		// Without a repeated first point the closing edge is missing from the sum.
		end = Information.UBound(points, 1) - 1;

		for (i = start; i <= end; i++)
		{
			Area = Area + (((points[i + 1].X)  -  (points[i].X))*((points[i + 1].Y) +  (points[i].Y))) / 2;
		}

		return (Area);
	}
	
	/// <summary>
	/// Trapezoid (shoelace) sum over a closed ring. The sign gives the orientation: clockwise is
	/// positive and counterclockwise is negative. For example, the unit square
	/// (0,0),(1,0),(1,1),(0,1),(0,0) gives -1.
	/// </summary>
	public double AreaPolygon2D(pt2D[] points)
	{
		int i;
		int start;
		int end;
		double Area;


		Area = 0;
		start = Information.LBound(points, 1);
		end = Information.UBound(points, 1) - 1;

		for (i = start; i <= end; i++)
		{
			Area = Area +  (((points[i + 1].X) -  (points[i].X))* ((points[i + 1].Y) +  (points[i].Y))) / 2;
		}

		return (Area);
	}
	
	/// <summary>
	/// Returns whether the ring was already closed, within ZERO. With CloseIt set, an open array
	/// grows by one point that copies the first. The return value still reports the state before
	/// closing.
	/// </summary>
	public bool IsPointArrayClosed(ref pt2D[] points, bool CloseIt = false)
	{
		int start = Information.LBound(points, 1);
		int end = Information.UBound(points, 1);

		bool tst = FloatEqual(points[start].X, points[end].X, ZERO) & FloatEqual(points[start].Y, points[end].Y, ZERO);
		
		if ((CloseIt && !tst))
		{

            Array.Resize(ref points, end + 1 + 1);

			//Close the points array
			points[end + 1].X = points[start].X;
			points[end + 1].Y = points[start].Y;

		}
		
		return tst;
	}
	
	/// <summary>
	/// Adds the closing edge when the last point differs from the first, so open and closed rings
	/// give the same perimeter.
	/// </summary>
	public double PerimeterPolygon(pt2D[] points)
	{
		int i;
		int start;
		int end;
		double dist = 0;
		start = Information.LBound(points, 1);
		end = Information.UBound(points, 1) - 1;

		for (i = start; i <= end; i++)
		{
			dist += DistanceBetweenPoints2D(points[i], points[i + 1]);
		}

		//close polygon?
		if (IsPointArrayClosed(ref points, false) == false)
		{
			dist += DistanceBetweenPoints2D(points[end + 1], points[start]);
		}

		return dist;

	}
	
	/// <summary>
	/// Sums the given side lengths. An empty array yields 0.
	/// </summary>
	public double PerimeterPolygon(double[] Sides)
	{
		long i;
		long start;
		long end;
		double Perimeter = 0;
		start = Information.LBound(Sides, 1);
		end = Information.UBound(Sides, 1);
		
		for (i = start; i <= end; i++)
		{
			Perimeter = Perimeter + Sides[i];
		}

		return Perimeter;
	}
	#endregion
	
	#region "Solids"
	//-----------------------------------------------------------------------------
	//------------ Geometry Functions
	//-----------------------------------------------------------------------------
	//Cube
	public double VolumeSolid(double Length, double Width, double Height)
	{
		return Length * Width * Height;
	}
	
	
	public double AreaCircle(double Radius)
	{
		return (PIx1 * (Math.Pow(Radius, 2)));
	}
	
	public double CircumferenceCircle(double Radius)
	{
		return (2 * PIx1 * Radius);
	}
	
	public double AreaSphere(double Radius)
	{
		return (4  * PIx1 * (Math.Pow(Radius, 2)));
	}
	
	public double VolumeSphere(double Radius)
	{
		return (FourThirds * PIx1 * (Math.Pow( Radius, 3)));
	}
	
	/// <summary>
	/// For example, R = 3 and H = 4 give about 37.70.
	/// </summary>
	public double VolumeRightCircleCone(double Radius, double Height)
	{
		return (OneThird * PIx1 * (Math.Pow(Radius, 2)) * Height);
	}
	
	public double VolumeCone(double Base, double Height)
	{
		return OneThird * Base * Height;
	}
	
	public double volumeCylinder(double Base, double Height)
	{
		return Base * Height;
	}
	
	#endregion

	#region "Trig Calcs"
	/// <summary>
	/// At angles where the denominator is zero, the result is infinite rather than an exception.
	/// </summary>
	public double Cot(double radians)
	{
		return (1 / Math.Tan(radians));
	}
	
	public double Sec(double radians)
	{
		return (1 / Math.Cos(radians));
	}
	
	public double Csc(double radians)
	{
		return (1 / Math.Sin(radians));
	}
	
	public double ACot(double Value)
	{
		return Math.Atan(1 / Value);
		
	}
	
	public double ASec(double Value)
	{
		if (Math.Abs(Value) != 1) 
		{
			return (PId2 - Math.Atan(1 / Value / Math.Sqrt(1 - 1 / (Value * Value))));
		} 
		else
		{
			return (Value > 0 ? 0 : PIx1);
		}
	}
	
	public double ACsc(double Value)
	{
		if (Math.Abs(Value) != 1)
		{
			return (Math.Atan(1 / Value / Math.Sqrt(1 - 1 / (Value * Value))));
		}
		else 
		{
			return (PId2 * Math.Sign(Value));
		}
	}

	/// <summary>
	/// Uses the identity asinh(x) = ln(x + sqrt(x² + 1)).
	/// </summary>
	public double ASinH(double Value)
	{
		return Math.Log(Value + Math.Sqrt(Value * Value + 1 ));
	}
	
	public double ACosH(double Value)
	{
		return Math.Log(Value + Math.Sqrt(Value * Value - 1));
	}
	
	public double ATanH(double Value)
	{
		return (Math.Log((1/ Value + 1) / (1 / Value - 1)) / 2);
	}
	
	public double ACotH(double Value)
	{
		return (Math.Log((Value + 1) / (Value - 1)) / 2);
	}

	public double ASecH(double Value)
	{
		return Math.Log((Math.Sqrt((1 - Value * Value)) + 1) / Value);
	}
	
	public double ACscH(double Value)
	{
		return Math.Log(((Math.Sign(Value) * Math.Sqrt((1 + Value * Value))) + 1) / Value);
	}

	/// <summary>
	/// Large inputs overflow Math.Exp to infinity, and the ratio then becomes NaN.
	/// </summary>
	public double CotH(double Value)
	{
		double e = Math.Exp(Value);
		return (e + 1 / e) / (e - 1 / e);
	}
	
	public double SecH(double Value)
	{
		double e = Math.Exp(Value);
		return 2 / (e + 1 / e);
	}
	
	public double CscH(double Value)
	{
		double e = Math.Exp(Value);
		return 2 / (e - 1 / e);
	}

	/// <summary>
	/// Coincident points return 0 before any vector of zero length reaches the divisor. The angle
	/// is measured at ptCommon.
	/// </summary>
	public double GetAngleBetweenLines(pt3D ptCommon, pt3D pt1, pt3D pt2)
	{
	    if(ptCommon.Y == pt1.Y && ptCommon.X == pt1.X || ptCommon.Y == pt2.Y && ptCommon.X == pt2.X || pt1.Y == pt2.Y && pt1.X == pt2.X) return 0;

		var ptCom = new pt3D();
		var ptAtEnd = new pt3D();

		ptCom.X = (ptCommon.X - pt1.X);
		ptCom.Y = (ptCommon.Y - pt1.Y);

		ptAtEnd.X = (ptCommon.X - pt2.X);
		ptAtEnd.Y = (ptCommon.Y - pt2.Y);

		// Math.Acos returns NaN rather than throwing when rounding pushes the ratio past ±1.
		double rtn = Math.Acos(((ptCom.X * ptAtEnd.X) + (ptCom.Y * ptAtEnd.Y)) / (Math.Sqrt(Math.Pow(ptCom.X, 2) + Math.Pow(ptCom.Y, 2)) * Math.Sqrt(Math.Pow(ptAtEnd.X, 2) + Math.Pow(ptAtEnd.Y, 2))));

		return rtn;
	}
	
	public double GetAngleBetweenLines(pt2D ptCommon, pt2D pt1, pt2D pt2)
	{
	    if(ptCommon.Y == pt1.Y && ptCommon.X == pt1.X || ptCommon.Y == pt2.Y && ptCommon.X == pt2.X || pt1.Y == pt2.Y && pt1.X == pt2.X) return 0;
		var ptCom = new pt2D();
		var ptAtEnd = new pt2D();

		ptCom.X = (ptCommon.X - pt1.X);
		ptCom.Y = (ptCommon.Y - pt1.Y);

		ptAtEnd.X = (ptCommon.X - pt2.X);
		ptAtEnd.Y = (ptCommon.Y - pt2.Y);

		double rtn = InvCos(((ptCom.X * ptAtEnd.X) + (ptCom.Y * ptAtEnd.Y)) / (Math.Sqrt(Math.Pow(ptCom.X, 2) + Math.Pow(ptCom.Y, 2)) * Math.Sqrt(Math.Pow(ptAtEnd.X, 2) + Math.Pow(ptAtEnd.Y, 2))));

		return rtn;
	}

	/// <summary>
	/// For x between -1 and 1, acos(x) = atan(-x / sqrt(1 - x²)) + π/2, and 2 * Atan(1) equals π/2.
	/// The end points are returned directly, because there sqrt is 0 and the division would not be
	/// finite.
	/// </summary>
	public double InvCos(double X)
	{
		if (X > 1 || X < -1)
		{
			return RETURN_ERROR;
		}
		else if (X == 1)
		{
			return 0;
		}
		else if (X == -1)
		{
			return Math.PI;
		}
		return Math.Atan(-X / Math.Sqrt(-X * X + 1)) + 2 * Math.Atan(1);
	}
	
	/// <summary>
	/// Law of cosines for the angle at pt2. dSide2 lies opposite pt2. For example, with pt1 (1,0),
	/// pt2 (0,0) and pt3 (0,1), the result is π/2. Degenerate triangles give NaN rather than an
	/// exception.
	/// </summary>
	public double GetAngle2D(pt2D pt1, pt2D pt2, pt2D pt3)
	{
		try
		{
			double dSide1 = Math.Sqrt(Math.Pow(pt2.X - pt3.X, 2) + Math.Pow(pt2.Y - pt3.Y, 2));
			double dSide2 = Math.Sqrt(Math.Pow(pt1.X - pt3.X, 2) + Math.Pow(pt1.Y - pt3.Y, 2));
			double dSide3 = Math.Sqrt(Math.Pow(pt1.X - pt2.X, 2) + Math.Pow(pt1.Y - pt2.Y, 2));
			return (Math.Acos((Math.Pow(dSide2, 2) - Math.Pow(dSide1, 2) - Math.Pow(dSide3, 2)) / (-2 * dSide1 * dSide3)));

		}
		catch (Exception)
		{
			return 0;
		}
	}
	
	public double GetAngle3D(pt3D pt1, pt3D pt2, pt3D pt3)
	{
		try
		{
			double dSide1 = Math.Sqrt(Math.Pow(pt2.X - pt3.X, 2) + Math.Pow(pt2.Y - pt3.Y, 2) + Math.Pow(pt2.Z - pt3.Z, 2));
			double dSide2 = Math.Sqrt(Math.Pow(pt1.X - pt3.X, 2) + Math.Pow(pt1.Y - pt3.Y, 2) + Math.Pow(pt1.Z - pt3.Z, 2));
			double dSide3 = Math.Sqrt(Math.Pow(pt1.X - pt2.X, 2) + Math.Pow(pt1.Y - pt2.Y, 2) + Math.Pow(pt1.Z - pt2.Z, 2));
			return (Math.Acos((Math.Pow(dSide2, 2) - Math.Pow(dSide1, 2) - Math.Pow(dSide3, 2)) / (-2 * dSide1 * dSide3)));

		}
		catch (Exception)
		{
			return 0;
		}
	}
	#endregion
	
	#region "Points in Polygons"
	public LineSide WhatSideIsPointOn(pt2D linePt1, pt2D linePt2, pt2D ptTest)
	{
		return PointSideTest(linePt1, linePt2, ptTest);
	}
	
	public LineSide WhatSideIsPointOn(pt3D linePt1, pt3D linePt2, pt3D ptTest)
	{
		return PointSideTest(linePt1, linePt2, ptTest);
	}
	
	public bool IsPointLeftOfLine(pt2D linePt1, pt2D linePt2, pt2D ptTest) 
	{
		return PointSideTest(linePt1, linePt2, ptTest) == LineSide.Left;
	}
	
	public bool IsPointRightOfLine(pt2D linePt1, pt2D linePt2, pt2D ptTest) 
	{
		return PointSideTest(linePt1, linePt2, ptTest) == LineSide.Right;
	}
	
	public bool IsPointOnLineSegment(pt2D pt1, pt2D pt2, pt2D ptTest) 
	{
		return IsPointOnLineSegment(pt1.X, pt1.Y, pt2.X, pt2.Y, ptTest.X, ptTest.Y);
	}
	
	public bool IsPointOnLineSegment(pt3D pt1, pt3D pt2, pt3D ptTest) 
	{
		return IsPointOnLineSegment(pt1.X, pt1.Y, pt2.X, pt2.Y, ptTest.X, ptTest.Y);
	}
	
	/// <summary>
	/// True when the point lies on any segment of the polyline. An array with a single point never
	/// enters the loop and returns false.
	/// </summary>
	public bool IsPointOnLineSegment(pt2D[] ptArray, pt2D ptTest) 
	{
		int start2;
		int end2;
		
		start2 = Information.LBound(ptArray, 1);
		end2 = Information.UBound(ptArray, 1) - 1;
		for (int i = start2; i <= end2; i++)
		{
			
			if (IsPointOnLineSegment(ptArray[i].X, ptArray[i].Y, ptArray[i + 1].X, ptArray[i + 1].Y, ptTest.X, ptTest.Y))
			{
				return true;
			}
		}
		return false;
	}
	
	public bool IsPointOnLineSegment(pt3D[] ptArray, pt3D ptTest) 
	{
		int end2;
		int start2;
		start2 = Information.LBound(ptArray, 1);
		end2 = Information.UBound(ptArray, 1) - 1;
		for (int i = start2; i <= end2; i++)
		{
			
			if (IsPointOnLineSegment(ptArray[i].X, ptArray[i].Y, ptArray[i + 1].X, ptArray[i + 1].Y, ptTest.X, ptTest.Y))
			{
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// IsPointOnLine alone accepts points past the ends. The bounding box of the two endpoints, within
	/// ZERO, then limits the result to the stretch between them; a level or plumb segment's box is
	/// flat.
	/// </summary>
	public bool IsPointOnLineSegment(double pt1X, double pt1Y, double pt2X, double pt2Y, double ptTestX, double ptTestY) 
	{
		
		if (IsPointOnLine(pt1X, pt1Y, pt2X, pt2Y, ptTestX, ptTestY))
		{
			return ptTestX >= Math.Min(pt1X, pt2X) - ZERO && ptTestX <= Math.Max(pt1X, pt2X) + ZERO
				&& ptTestY >= Math.Min(pt1Y, pt2Y) - ZERO && ptTestY <= Math.Max(pt1Y, pt2Y) + ZERO;
		}
		
		return false;
	}
	
	/// <summary>
	/// This tests the infinite line through the two points, not the segment. Near-vertical and
	/// near-horizontal lines are checked first, within ZERO, so the slope path is only taken when X
	/// differs.
	/// </summary>
	public bool IsPointOnLine(double pt1X, double pt1Y, double pt2X, double pt2Y, double ptTestX, double ptTestY)
	{
		//Handle vertical lines
		if (FloatEqual(pt1X, pt2X, ZERO))
		{
			return FloatEqual(pt1X, ptTestX, ZERO);

		}
		//Handle horizontal lines
		else if (FloatEqual(pt1Y, pt2Y, ZERO))
		{
			return FloatEqual(pt1Y, ptTestY, ZERO);
		}

        var slope = SlopeOfLine2D(pt1X, pt1Y, pt2X, pt2Y);
        var yIntercept = YIntercept2D(pt1X, pt1Y, slope);
        // Compares the test Y against y = m x + b. Steep lines magnify any X error before this
        // comparison.
        return FloatEqual(ptTestY, (slope * ptTestX + yIntercept), ZERO);
	}

	public bool IsPointOnLine(pt2D linePt1, pt2D linePt2, pt2D ptTest) 
	{
		return IsPointOnLine(linePt1.X, linePt1.Y, linePt2.X, linePt2.Y, ptTest.X, ptTest.Y);
	}
	
	public bool IsPointOnLine(pt3D linePt1, pt3D linePt2, pt3D ptTest) 
	{
		return IsPointOnLine(linePt1.X, linePt1.Y, linePt2.X, linePt2.Y, ptTest.X, ptTest.Y);
	}
	
	public bool IsPointOnLine(pt2D[] ptArray, pt2D ptTest) 
	{
		int end2;
		int start2;
		start2 = Information.LBound(ptArray, 1);
		end2 = Information.UBound(ptArray, 1) - 1;
		for (int i = start2; i <= end2; i++)
		{
			
			if (IsPointOnLine(ptArray[i].X, ptArray[i].Y, ptArray[i + 1].X, ptArray[i + 1].Y, ptTest.X, ptTest.Y))
			{
				return true;
			}
		}
		return false;
	}
	
	public bool IsPointOnLine(pt3D[] ptArray, pt3D ptTest) 
	{
		int end2;
		int start2;
		start2 = Information.LBound(ptArray, 1);
		end2 = Information.UBound(ptArray, 1) - 1;
		for (int i = start2; i <= end2; i++)
		{
			
			if (IsPointOnLine(ptArray[i].X, ptArray[i].Y, ptArray[i + 1].X, ptArray[i + 1].Y, ptTest.X, ptTest.Y))
			{
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Solves y = m1 x + b1 and y = m2 x + b2 together. For example, y = x and y = -x + 2 give x =
	/// (2 - 0) / 2 = 1 and y = (1*2 - 0*(-1)) / 2 = 1.
	/// </summary>
	public bool PointOfLineIntersection(double start1X, double start1Y, double end1X, double end1Y, double start2X, double start2Y, double end2X, double end2Y, ref double ptIntersectX, ref double ptIntersectY)
	{
		//Determines the point of intersection between two lines
		//Fundamentally its Solving the equations y=mx+b for each line
		//or y-mx = b
		double m1 = SlopeOfLine2D(start1X, start1Y, end1X, end1Y);
		double m2 = SlopeOfLine2D(start2X, start2Y, end2X, end2Y);
		
		if (double.IsInfinity(m1) && double.IsInfinity(m2))
		{
			//The slope is undefined for both lines, so we can conclude that they are parallel, so no intersection
			return false;
		}

		//A vertical line fixes X; the other line gives Y there
		if (double.IsInfinity(m1) || double.IsInfinity(m2))
		{
			ptIntersectX = double.IsInfinity(m1) ? start1X : start2X;
			ptIntersectY = double.IsInfinity(m1) ? m2 * ptIntersectX + YIntercept2D(start2X, start2Y, m2) : m1 * ptIntersectX + YIntercept2D(start1X, start1Y, m1);
			return true;
		}

		//Identify lines as Parallel
		if (FloatEqual(m1, m2, ZERO)) 
		{
			return false;
		}
		
		//Find the Y intercept
		double yInt1 = YIntercept2D(start1X, start1Y, m1);
		double yInt2 = YIntercept2D(start2X, start2Y, m2);
		
		//Find the X coordinate at the  intersection
		ptIntersectX = (yInt2 - yInt1) / (m1 - m2);
		ptIntersectY = (m1 * yInt2 - yInt1 * m2) / (m1 - m2);
		return true;
       
	}
	
	public bool PointOfSegmentIntersection(double start1X, double start1Y, double end1X, double end1Y, double start2X, double start2Y, double end2X, double end2Y, ref double ptIntersectX, ref double ptIntersectY)
	{
		//Determine the intersection of the lines
		//If the intersection fails to exist on  both of the line segmentstop, then they don't intersect
		if (PointOfLineIntersection(start1X, start1Y, end1X, end1Y, start2X, start2Y, end2X, end2Y, ref ptIntersectX, ref ptIntersectY))
		{
			//See if the returned intersection point exists on both line segments
		    var onLineSeg1 = IsPointOnLineSegment(start1X, start1Y, end1X, end1Y, ptIntersectX, ptIntersectY);
		    var onLineSeg2 = IsPointOnLineSegment(start2X, start2Y, end2X, end2Y, ptIntersectX, ptIntersectY);
		    return onLineSeg1 && onLineSeg2;
		}
	
		return false;
	}
	
	/// <summary>
	/// The sign of the 2D cross product of (pt2 - pt1) and (ptTest - pt1) gives the side, with Y
	/// pointing up. For example, with pt1 (0,0), pt2 (1,0) and test (0,1), crossP = 1 and crossP1 =
	/// 0, so the point is Left. Points on the infinite line, within ZERO, are caught first and
	/// return OnLine.
	/// </summary>
	private LineSide PointSideTest(double pt1X, double pt1Y, double pt2X, double pt2Y, double ptTestX, double ptTestY)
	{
		//Determine if the point is on the line
		if (IsPointOnLine(pt1X, pt1Y, pt2X, pt2Y, ptTestX, ptTestY))
		{
			return LineSide.OnLine;
		}
		
		//Take the cross product of the line Pt1 / Pt2 and Pt1 / PtTest.
		//If the cross product > 0, then the point is to the left of the line
		//Else, its to the right of the line

	    var crossP = ((pt2X - pt1X) * (ptTestY - pt1Y));
	    var crossP1 = ((pt2Y - pt1Y) * (ptTestX - pt1X));
	    // A cross product of exactly zero that slipped past the on-line check falls to Right.
	    if (crossP - crossP1 > 0)
		{
			return LineSide.Left;
		}
		else 
		{
			return LineSide.Right;
		}
	}

	private LineSide PointSideTest(pt2D pt1, pt2D pt2, pt2D ptTest)
	{
		return PointSideTest(pt1.X, pt1.Y,pt2.X, pt2.Y, ptTest.X, ptTest.Y);
	}
	
	private LineSide PointSideTest(pt3D pt1, pt3D pt2, pt3D ptTest)
	{
		return PointSideTest(pt1.X, pt1.Y,pt2.X, pt2.Y, ptTest.X, ptTest.Y);
	}
	
	
	/// <summary>
	/// Winding-number test. The polygon must be a closed ring whose last point repeats the first,
	/// because only the edges from i to i+1 are walked and no closing edge is added here. With
	/// fewer than three array elements it returns false.
	/// </summary>
	public bool IsPointInPolygon2D(pt2D[] ptPoly, double ptTestX, double ptTestY) 
	{
		int i;
		int start2;
		int end2;
		pt2D ptTest;
		var windNumber = 0;
		start2 = Information.LBound(ptPoly, 1);
		end2 = Information.UBound(ptPoly, 1);

		//Validate the number of points
		if ((end2 - start2 + 1) < 3 )
		{
			return false;
		}
		
		ptTest.X = ptTestX;
		ptTest.Y = ptTestY;
		
		//The winding number should be 0 if the point isn't in the polygon
		//and have a value >= 1 if it is in the polygon
		end2 = end2 - 1;

		for (i = start2; i <= end2; i++)
		{
//current YValue of the polygon that is less than or equal to point
//test poly  line segment that is above points y value
//is the testpt to the left of the line as the line moves up
			if (ptPoly[i].Y <= ptTest.Y)
			{
				if (ptPoly[i + 1].Y > ptTest.Y)
				{
					// An upward edge adds one when the point lies to its left. A downward edge
					// takes one away when the point lies to its right. Points outside end with the
					// two cancelling to zero.
					if (IsPointLeftOfLine(ptPoly[i],  ptPoly[i + 1], ptTest))
					{
						windNumber++;
					}
				}
			} 
			else 
			{
				//does the testpt fall below the current polygon line segment
				//starting at the last coordinates and moving down?
				if (ptPoly[i + 1].Y <= ptTestY)
				{
					//is the point the the right of the lin
					if (IsPointRightOfLine(ptPoly[i],  ptPoly[i + 1], ptTest))
					{
						windNumber =  windNumber - 1;
					}
				}
			}
		}
		
		//Winding number will be non-zero if its in the polygon
		return (windNumber != 0);
	}

	public bool IsPointInPolygon2D(pt2D[] ptPoly, pt2D ptTest) 
	{
		return IsPointInPolygon2D(ptPoly, ptTest.X, ptTest.Y);
	}
	
	public bool IsPointInPolygon2D(pt2D[] ptPoly, pt3D ptTest) 
	{
		return IsPointInPolygon2D(ptPoly, ptTest.X, ptTest.Y);
	}
	
	/// <summary>
	/// The copy keeps the same indexes, including any repeated closing point, because the winding
	/// test needs the ring closed.
	/// </summary>
	public bool IsPointInPolygon2D(pt3D[] ptPoly, pt3D ptTest) 
	{
		pt2D[] newPolygon;
		int start2;
		int end2;
		
		start2 = Information.LBound(ptPoly, 1);
		end2 = Information.UBound(ptPoly, 1);
		
		newPolygon = new pt2D[end2 + 1];
		
		for (int i = start2; i <= end2; i++)
		{
			newPolygon[i].X = ptPoly[i].X;
			newPolygon[i].Y = ptPoly[i].Y;
		}

		return IsPointInPolygon2D(newPolygon, ptTest.X, ptTest.Y);
	}
	#endregion
	
	#region "Angles"
	//Returns the angle of the line formed from pt1 to pt2 in radians
	public double AngleOfLine(pt2D linePt1, pt2D linePt2)
	{
		return Math.Atan2(linePt2.Y - linePt1.Y, linePt2.X - linePt1.X);
	}
	
	public double AngleOfLine(double X1, double Y1, double X2, double Y2)
	{
		return Math.Atan2(Y2 - Y1, X2 - X1);
	}
	
	//Returns the degree of curvature, returns the value in radians
	public double DegreeOfCurvature(double dRadius, bool AsDecimalDegrees = false)
	{
		// The arc definition gives the degrees subtended by a 100-unit arc, 36000 / (2πR). For
		// example, R = 1000 gives about 5.7296 degrees.
		double dDegrees = 36000 / (PIx2 * dRadius);
		if (AsDecimalDegrees)
		{
			return dDegrees;
		}
		else
		{
			return DegreesToRadians(dDegrees);
		}
	}
	
	//User give a point, an angle in radians as the vector direction, and a distance, returns the point at an angle and distance away from the point
	public pt2D PointAtAngleAndDistanceFromPoint2D(pt2D ptStart, double dAngle, double dDist)
	{
	    pt2D p;
	    p.X = ptStart.X + dDist * Math.Cos(dAngle);
	    p.Y = ptStart.Y + dDist * Math.Sin(dAngle);
		return p;
	}
	
	 
	//User give a line, an angle in radians, and a distance, returns the point at an angle and distance away from the line
	public pt2D PointAtAngleAndDistanceFromLine2D(pt2D linePt1, pt2D linePt2, double dAngle, double dDist)
	{
	    pt2D p;
	    
	    double dStartRad = Math.Atan2(linePt2.Y - linePt1.Y, linePt2.X - linePt1.X) + dAngle;
		
	    p.X = linePt1.X + dDist * Math.Cos(dStartRad);
	    p.Y = linePt1.Y + dDist * Math.Sin(dStartRad);
	    
		return p;
	}
	
	//Input 2 lines and return the point of their intersection, return False if they don't intersect
	public bool GetIntersectionPoint2D(pt3D Line1Pt1, pt3D Line1Pt2, pt3D Line2Pt1, pt3D Line2Pt2, ref pt3D ptIntersect)
	{
	    pt2D p11 = ConvertPt3dToPt2d(Line1Pt1);
	    pt2D p12 = ConvertPt3dToPt2d(Line1Pt2);
	    pt2D p21 = ConvertPt3dToPt2d(Line2Pt1);
	    pt2D p22 = ConvertPt3dToPt2d(Line2Pt2);
	    pt2D p1;
	    p1.X = 0;
	    p1.Y = 0;
		if (GetIntersectionPoint2D(p11, p12, p21, p22, ref p1))
		{
			ptIntersect = ConvertPt2dToPt3d(p1, 0);
			return true;
		}
		else{
			return false;
		}
	}
	
	/// <summary>
	/// Intersection of the infinite lines through each pair of points. ua is not limited to the
	/// range 0 to 1, so the point may lie beyond either segment. A denominator within ZERO means
	/// the lines are parallel and false is returned.
	/// </summary>
	public bool GetIntersectionPoint2D(pt2D Line1Pt1, pt2D Line1Pt2, pt2D Line2Pt1, pt2D Line2Pt2, ref pt2D ptIntersect)
	{
		double Denom = ((Line2Pt2.Y - Line2Pt1.Y) * (Line1Pt2.X - Line1Pt1.X) - (Line2Pt2.X - Line2Pt1.X) * (Line1Pt2.Y - Line1Pt1.Y));
		if (IsZero(Denom, ZERO)) 
		{
			return false;
		}
		double ua = ((Line2Pt2.X - Line2Pt1.X) * (Line1Pt1.Y - Line2Pt1.Y) - (Line2Pt2.Y - Line2Pt1.Y) * (Line1Pt1.X - Line2Pt1.X));

		// ua is a fraction of Line1's length. For example, with Line1 (0,0)-(4,0) and Line2
		// (2,-1)-(2,1), Denom = 8, ua = 0.5, and the result is (2,0).
		ua = ua / Denom;
		ptIntersect.X = Line1Pt1.X + ua * (Line1Pt2.X - Line1Pt1.X);
		ptIntersect.Y = Line1Pt1.Y + ua * (Line1Pt2.Y - Line1Pt1.Y);
		return true;
	}
	#endregion

}
}
