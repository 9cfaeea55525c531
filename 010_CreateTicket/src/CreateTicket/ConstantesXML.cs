/*
 * Defines the bracketed keys that layout templates use to name page settings, and the section and
 * per-element settings of the header, detail and footer sections. The three section groups repeat
 * one pattern with the prefixes HI, DI and FI, so a key added to one group usually needs its
 * counterparts in the other two. Matching is on the exact string value, not on the constant name.
 */
namespace CreateTicket
{
	/// <summary>
	/// Summary description for ConstantesXML.
	/// </summary>
	class ConstantesXML
	{
		/// <summary>
		/// Nothing to initialise, since every member is static and is read through the class name.
		/// </summary>
		public ConstantesXML()
		{
		}

		/// <summary>
		/// Page-wide keys that belong to no section. The bracket pair is part of every value, so a
		/// lookup must include it.
		/// </summary>
		public static string MEASURE = "[Measure]";
		public static string ENDDISTANCE = "[EndDistance]";
		public static string TOPMARGIN = "[TopMargin]";
		public static string LEFTMARGIN = "[LeftMargin]";
		public static string BOTTOMMARGIN = "[BottomMargin]";
		public static string STRECHIMAGE = "[StrechImage]";
		public static string TOTALWIDTH = "[TotalWidth]";
		public static string TOTALHEIGHT = "[TotalHeight]";
		public static string PATHIMAGELABEL = "[PathImageLabel]";
		public static string LABEL = "[Label]";

		/// <summary>
		/// Section-level keys for the header, whose names match the visible, height and
		/// autoExtensible properties of Cabecera.
		/// </summary>
		public static string HEADERVISIBLE = "[HeaderVisible]";
		public static string HEADERHEIGHT = "[HeaderHeight]";
		public static string HEADERAUTOEXTENSIBLE = "[HeaderAutoExtensible]";
		/// <summary>
		/// Per-element keys for header items, running from type and text through font, alignment,
		/// position, size, pen and fill to a second font, a quadrant and a logo.
		/// </summary>
		public static string HIVISIBLE = "[HIVisible]";
		public static string HITYPE = "[HIType]";
		public static string HITEXT = "[HIText]";
		public static string HIFONTNAME = "[HIFontName]";
		public static string HIFONTSIZE = "[HIFontSize]";
		/// <summary>
		/// The value reads FontSyle while the constant reads FONTSTYLE, and templates must carry
		/// the value as written. The same holds for the FomatFlags keys and for the second-font
		/// style keys in every section.
		/// </summary>
		public static string HIFONTSTYLE = "[HIFontSyle]";
		public static string HIFONTCOLOR = "[HIFontColor]";
		public static string HIALIGNMENT = "[HIAlignment]";
		public static string HIFORMATFLAGS = "[HIFomatFlags]";
		public static string HITRIMMING = "[HITrimming]";
		public static string HIROTATEFLIP = "[HIRotateFlip]";
		public static string HIFORMAT = "[HIFormat]";
		/// <summary>
		/// Position and size keys. The x and y keys are lower-case after the prefix, unlike the
		/// rest.
		/// </summary>
		public static string HIX = "[HIx]";
		public static string HIY = "[HIy]";
		public static string HIWIDTH = "[HIWidth]";
		public static string HIHEIGHT = "[HIHeight]";
		/// <summary>
		/// Element-level AutoExtensible and AutoComprimible keys, kept separate from the
		/// section-wide HeaderAutoExtensible key so a template can set them per item as well as per
		/// section.
		/// </summary>
		public static string HIAUTOEXTENSIBLE = "[HIAutoExtensible]";
		public static string HIAUTOCOMPRIMIBLE = "[HIAutoComprimible]";
		public static string HIPENWIDTH = "[HIPenWidth]";
		public static string HIPENCOLOR = "[HIPenColor]";
		public static string HIFILL = "[HIFill]";
		public static string HIFILLCOLOR = "[HIFillColor]";
		public static string HIFIELDNAME = "[HIFieldName]";
		public static string HIFONTNAME2 = "[HIFontName2]";
		public static string HIFONTSIZE2 = "[HIFontSize2]";
		public static string HIFONTSTYLE2 = "[HIFontSyle2]";
		public static string HIFONTCOLOR2 = "[HIFontColor2]";
		public static string HIQUADRANT = "[HIQuadrant]";
		public static string HILOGO = "[HILogo]";

		/// <summary>
		/// Detail section keys, matching the header group one for one under the Detail and DI
		/// prefixes.
		/// </summary>
		public static string DETAILVISIBLE = "[DetailVisible]";
		public static string DETAILHEIGHT = "[DetailHeight]";
		public static string DETAILAUTOEXTENSIBLE = "[DetailAutoExtensible]";
		public static string DIVISIBLE = "[DIVisible]";
		public static string DITYPE = "[DIType]";
		public static string DITEXT = "[DIText]";
		public static string DIFONTNAME = "[DIFontName]";
		public static string DIFONTSIZE = "[DIFontSize]";
		public static string DIFONTSTYLE = "[DIFontSyle]";
		public static string DIFONTCOLOR = "[DIFontColor]";
		public static string DIALIGNMENT = "[DIAlignment]";
		public static string DIFORMATFLAGS = "[DIFomatFlags]";
		public static string DITRIMMING = "[DITrimming]";
		public static string DIROTATEFLIP = "[DIRotateFlip]";
		public static string DIFORMAT = "[DIFormat]";
		public static string DIX = "[DIx]";
		public static string DIY = "[DIy]";
		public static string DIWIDTH = "[DIWidth]";
		public static string DIHEIGHT = "[DIHeight]";
		public static string DIAUTOEXTENSIBLE = "[DIAutoExtensible]";
		public static string DIAUTOCOMPRIMIBLE = "[DIAutoComprimible]";
		public static string DIPENWIDTH = "[DIPenWidth]";
		public static string DIPENCOLOR = "[DIPenColor]";
		public static string DIFILL = "[DIFill]";
		public static string DIFILLCOLOR = "[DIFillColor]";
		public static string DIFIELDNAME = "[DIFieldName]";
		public static string DIFONTNAME2 = "[DIFontName2]";
		public static string DIFONTSIZE2 = "[DIFontSize2]";
		public static string DIFONTSTYLE2 = "[DIFontSyle2]";
		public static string DIFONTCOLOR2 = "[DIFontColor2]";
		public static string DIQUADRANT = "[DIQuadrant]";
		public static string DILOGO = "[DILogo]";

		/// <summary>
		/// Footer section keys, matching the header group one for one under the Footer and FI
		/// prefixes.
		/// </summary>
		public static string FOOTERVISIBLE = "[FooterVisible]";
		public static string FOOTERHEIGHT = "[FooterHeight]";
		public static string FOOTERAUTOEXTENSIBLE = "[FooterAutoExtensible]";
		public static string FIVISIBLE = "[FIVisible]";
		public static string FITYPE = "[FIType]";
		public static string FITEXT = "[FIText]";
		public static string FIFONTNAME = "[FIFontName]";
		public static string FIFONTSIZE = "[FIFontSize]";
		public static string FIFONTSTYLE = "[FIFontSyle]";
		public static string FIFONTCOLOR = "[FIFontColor]";
		public static string FIALIGNMENT = "[FIAlignment]";
		public static string FIFORMATFLAGS = "[FIFomatFlags]";
		public static string FITRIMMING = "[FITrimming]";
		public static string FIROTATEFLIP = "[FIRotateFlip]";
		public static string FIFORMAT = "[FIFormat]";
		public static string FIX = "[FIx]";
		public static string FIY = "[FIy]";
		public static string FIWIDTH = "[FIWidth]";
		public static string FIHEIGHT = "[FIHeight]";
		public static string FIAUTOEXTENSIBLE = "[FIAutoExtensible]";
		public static string FIAUTOCOMPRIMIBLE = "[FIAutoComprimible]";
		public static string FIPENWIDTH = "[FIPenWidth]";
		public static string FIPENCOLOR = "[FIPenColor]";
		public static string FIFILL = "[FIFill]";
		public static string FIFILLCOLOR = "[FIFillColor]";
		public static string FIFIELDNAME = "[FIFieldName]";
		public static string FIFONTNAME2 = "[FIFontName2]";
		public static string FIFONTSIZE2 = "[FIFontSize2]";
		public static string FIFONTSTYLE2 = "[FIFontSyle2]";
		public static string FIFONTCOLOR2 = "[FIFontColor2]";
		public static string FIQUADRANT = "[FIQuadrant]";
		public static string FILOGO = "[FILogo]";
	}
}
