/*
 * Declares the common contract for barcode encoders and the options used when producing their
 * images. IBarcode exposes the raw input, the encoded value and a list of error messages, all
 * read-only. SaveTypes picks the image format, LabelPositions where the label goes and
 * AlignmentPositions how it is aligned.
 */
using System;
using System.Collections.Generic;

namespace BarcodeLib
{
	/// <summary>
	/// Internal, so only types in this assembly can implement it; callers can read these members
	/// but not set them.
	/// </summary>
	internal interface IBarcode
	{
		string RawData { get; }
		string Encoded_Value { get; }
		List<string> Errors { get; }
	}
	/// <summary>
	/// Type of image to save as
	/// </summary>
	public enum SaveTypes
	{
		/// <summary>
		/// JPG Image Format
		/// </summary>
		JPG,
		/// <summary>
		/// BMP Image Format
		/// </summary>
		BMP,
		/// <summary>
		/// PNG Image Format
		/// </summary>
		PNG,
		/// <summary>
		/// GIF Image Format
		/// </summary>
		GIF,
		/// <summary>
		/// TIFF Image Format
		/// </summary>
		TIFF,
		/// <summary>
		/// Uses currently set extension
		/// </summary>
		UNSPECIFIED
	}

	/// <summary>
	/// Position the label can be adjusted to
	/// </summary>
	public enum LabelPositions
	{
		/// <summary>
		/// Label will be in upper left corner
		/// </summary>
		TOPLEFT = 0,

		/// <summary>
		/// Label will be top-center
		/// </summary>
		TOPCENTER = 1,

		/// <summary>
		/// Label will be in upper right corner
		/// </summary>
		TOPRIGHT = 2,

		/// <summary>
		/// Label will be bottom-left corner
		/// </summary>
		BOTTOMLEFT = 3,

		/// <summary>
		/// Label will be bottom-center
		/// </summary>
		BOTTOMCENTER = 4,

		/// <summary>
		/// Label will be bottom-right corner
		/// </summary>
		BOTTOMRIGHT = 5
	}

	/// <summary>
	/// Alignment of the label
	/// </summary>
	public enum AlignmentPositions
	{
		/// <summary>
		/// Center label on barcode
		/// </summary>
		CENTER = 0,

		/// <summary>
		/// Align the label to the left
		/// </summary>
		LEFT = 1,

		/// <summary>
		/// Align the label to the right
		/// </summary>
		RIGHT = 2
	}
}
