using System;

namespace MDF4xx.Blocks
{
	// Typically encountered Data Types in MDFv4 files


	/// <summary>
	/// The attachment block (AT) contains a reference to an attached file.
	/// All attachment blocks are stored in a linked list in the HDBlock.
	/// </summary>
	internal enum ATLinks
	{
		/// <summary>
		/// Members run from 0 without gaps, so each value is its position and linkcount equals the
		/// number of links; inserting a member shifts every later value.
		/// </summary>
		at_at_next = 0,         // Link to next attachment block (AT) (linked list).
		at_tx_filename,     // Link to text block (TX) with the path and file name where the attached file is stored.
		at_tx_mimetype,     // Link to text block (TX) with MIME content string, defining the content-type of the data in the attached file, e. g. "application/xml" if the attachment is an XML file
		at_md_comment,      // Link to TX-block or MDBlock with comment about the attached file.

		/// <summary>
		/// Four links above, so linkcount is 4.
		/// </summary>
		linkcount,
	}

	/// <summary>
	/// The channel array block (CA).
	/// </summary>
	internal enum CALinks
	{
		/// <summary>
		/// No links listed, so linkcount is 0; the same holds for every enum here that has only
		/// linkcount.
		/// </summary>
		linkcount
	}

	/// <summary>
	/// The conversion (CC) contains all information necessary to convert a value or value-pair from the raw value to the physical value.
	/// </summary>
	internal enum CCLinks
	{
		/// <summary>
		/// cc_tx_name is 0 and cc_cc_inverse 3, giving linkcount 4; only these fixed links are
		/// counted.
		/// </summary>
		cc_tx_name = 0,     // Link to text block (TX) with name (identifier) of conversion. Note: if CCBlock is inside a channel hierarchy (CNBlock), this name is mandatory and must be unique for the parent CNBlock.If the name is empty, the link must be a NIL link.
		cc_md_unit,         // Link to text block (TX) with physical unit of signal data(after conversion).If no unit is used, the link can be a NIL link.
		cc_md_comment,      // Link to TXBlock/MDBlock with comment and additional information about the conversion. If no comment exists, the link shall be a NIL link.
		cc_cc_inverse,      // [since 4.2] Link to inverse conversion formula (CCBlock). This conversion formula is used when a Master channel is converted with the inverse conversion.

		linkcount,
	}

	/// <summary>
	/// /// The channel group (CG) contains all basic information related to a group of channels recorded at the same interval, e. g. each cycle.
	/// A CGBlock is always linked to a DG block.
	/// </summary>
	[Flags]
	internal enum CGFlags : ushort
	{
		/// <summary>
		/// Single bits 1, 2 and 4 that combine with |, e.g. BusEvent | PlainBusEvent is 6.
		/// CGFlags.VLSD is 1 while CNFlags.VLSD is 16384, so the two types must not be mixed.
		/// </summary>
		VLSD = 1,
		BusEvent = 2,
		PlainBusEvent = 4
	}
	internal enum CGLinks
	{
		cg_cg_next = 0,       // Link to next channel group block (CGBlock) (linked list)
		cg_cn_first,        // Link to first channel block (CNBlock) of a cannel linked list defined in this group.
		cg_tx_acq_name,     // Link to text block (TXBlock) containing an acquisition name assigned by the data acquisition device during recording. If no name was used, the link is a NIL link.
		cg_si_acq_source,   // Link to source information (SIBlock) for data recorded in this channel group. If no identification is available this link is a NIL link.
		cg_sr_first,        // Link to first sample reduction block (SRBlock)
		cg_md_comment,      // Link to TXBlock/MDBlock with comment of the channel group or an empty linked list if no comment exists.

		/// <summary>
		/// Six links from 0, so linkcount is 6.
		/// </summary>
		linkcount,
	}

	/// <summary>
	/// Container for channels used to describe the hierarchical structure of physical or functional components.
	/// </summary>
	internal enum CHLinks
	{
		/// <summary>
		/// Four links from 0, so linkcount is 4.
		/// </summary>
		ch_ch_next = 0,       // Link to next channel hierarchy block(CHBlock) (linked list) or NIL if this is the last block in the list.
		ch_ch_first,        // Link to first child in channel hierarchy block(CHBlock) (tree structure) or NIL for a leaf.
		ch_tx_name,         // Link to text block(TXBlock) with name (identifier) of CH element. If the name is empty, the link must be a NIL link.
		ch_md_comment,      // Link to TXBlock / MDBlock with comment or other description.
                            // If comment is empty, the link shall be a NIL link.For a group within a hierarchy, it serves as general description and can be used instead of an own comment for each channel.

		linkcount,
	}

	/// <summary>
	/// The channel (CN) contains all basic information about a recorded signal, e. g. type and ranges of the signal, and a handle to the conversion rule. Channels are grouped within a channel group, defined by a DGBlock.
	/// </summary>
	[Flags]
	internal enum CNFlags : uint
	{
		/// <summary>
		/// Each member is one bit of the uint, from 1 up to 16384; flags combine with |, e.g.
		/// ValidValueRange | ValidLimitRange is 24.
		/// </summary>
		AllValuesInvalid = 1,       // Channel is down by invalid flag and all channel values are invalid.
		InvalidationBit = 2,        // Channel has invalid bits.
		ValidPrecision = 4,         // Channel value have precision -> used in file. Note! The value is also valid for bus events with enhanced error frame from specs-v3.
		ValidValueRange = 8,        // Channel value range (CNPhysMinimum and CNPhysMaximum) is valid -> used in file. Used in file. Note! The value is also valid for bus events with enhanced error frame from specs-v3.
		ValidLimitRange = 16,       // Channel Limit range (CNLimitMin and CNLimitMax) is valid -> used in file. Used in file. Note! The value is also valid for bus events with enhanced error frame from specs-v3.
		ValidExtendedLimitRange = 32,   // Channel extented Limit range (CNExLimitMin and CNExLimitMax) is valid -> used in file. Used in file.  Note! The value is also valid for bus events with enhanced error frame from specs-v3.
		DiscreteValue = 64,         // Channel is not valid for interpolation, e. g. step response. Used by application for interpolation. Note! The value is also valid for bus events with enhanced error frame from specs-v3.
		Calibration = 128,          // Channel is used as Calibration parameter e. g., for VLSD CG´s. Used by application for calibrarion.Note! The value is also valid for bus events with enhanced error frame from specs-v3.
		Calculated = 256,           // Channel is calculated using VirtualChannel.Used by application.Note! The value is also valid for bus events with enhanced error frame from specs-v3.
		Virtual = 512,              // Channel doesn’t exists and is calculated using VirtualChannel.Used by application.Note! The value is also valid for bus events with enhanced error frame from specs-v3.
		BusEvent = 1024,            // The channel contains event information represent as BasicBusChannel or ExtendedBusChannel
		StrictlyMonotonous = 2048,  // The Time values refers gaps and overlaps.Only valid for Time master channel.
		DefaultXAxis = 4096,        // The time stamp channel is a natural presentation X axis from the measurement start.Only valid for Time master channel.
		EventSignal = 8192,         // Channel used for event detection during generation conversion.
		VLSD = 16384,               // Channel refers to a VLSD CG
	}
	internal enum CNLinks
	{
		/// <summary>
		/// cn_md_unit has no comment of its own but is still a member: it is 6, cn_md_comment is 7
		/// and linkcount is 8.
		/// </summary>
		cn_cn_next = 0,       // Link to next CNBlock (linked list)
		cn_composition,     // Link to Composite Channel / Array

		cn_tx_name,         // Link to text block (TX) with name (identifier) of channel. Note: this name must be unique for the parent CGBlock.	If the name is empty, the link must be a NIL link.

		cn_si_source,       // Link to source information (SIBlock) of the data source describing an acquisition source (e.g., ECU) or the simulation model of the source. If no source information is given, this link can be a NIL link.

		cn_cc_conversion,   // Link to conversion block (CCBlock). If no conversion is needed, this can be a NIL link.

		cn_data,            // [since 4.2] Link to signal data block (SDBlock) if the cn_data_type value uses a non-fixed data length .
		                    // [before 4.2] Link to signal data block(SDBlock) if cn_data_type value 1 is used to indicate CANOpen types.For all other signals the link shall be a NIL link.

		cn_md_unit,         // Link to text block(TX) with physical unit of signal data(after conversion).
		cn_md_comment,      // Link to text block(TX) with comment (description) of channel. If no comment exists the link can be set to NIL.

		linkcount,
	}

	internal enum CNType : byte
	{
		/// <summary>
		/// Byte values follow declaration order from 0, so MasterChannel is 2 and
		/// VirtualDataChannel is 6; casting a byte relies on this order.
		/// </summary>
		FixedLength,        // Fixed size array of numeric values (the size depends on the data type specified for this channel).
		VLSD,               // Variable length signal data channel (VLSD channel).The signal value is a string whose length is explicitly stored together with the string content.
		MasterChannel,      // Master channel of this group,there can be only one master channel in a channel group.
		VirtualMasterChannel,   // Master channel does not exist, can be synthesized by using cn_sync_type not equal to none.
		SynchronizationChannel, // Synchronization Channel used as sync signals in attachments blocks.
		MLSD,               // An MLSD channel refers to an Stream channel containing MLSD records. The channel data HL block has filter information for decoding the MLSD
		VirtualDataChannel, // A virtual data channel is not explicit stored in the file, but computed from the time values using the cn_sync_value as unit increment.
	}
	internal enum CNSyncType : byte
	{
		/// <summary>
		/// None is 0, so a zeroed field means no synchronization; Index is 4.
		/// </summary>
		None,       // no synchronization 
		Time,       // The signal is a time stamp.This is the cn_sync_value (secs)
		Angle,      // The signal is an Angle.This is the cn_sync_value(radians)
		Distance,   // The signal is a Distance.This is the cn_sync_value(m)
		Index,      // The signal is an index. This is the cn_sync_value(-) 

	}
	internal enum CNDataType : byte
	{
		/// <summary>
		/// Values run from 0 in order: IntelFloat is 4, ByteArray 10 and MotorolaComplex 16. The
		/// Intel and Motorola variants differ in byte order.
		/// </summary>
		IntelUnsigned,          // Unsigned integer in little-endian format, sometimes just referred to as "Intel format"
		MotorolaUnsigned,       // Unsigned integer in big-endian format, sometimes just referred to as "Motorola format"
		IntelSigned,            // Signed integer written in little-endian format (two's complement)
		MotorolaSigned,         // Signed integer written in big-endian format (two's complement)
		IntelFloat,             // REAL floating point format according to IEEE-754 in little-endian format.Occupies 2, 4 or 8 bytes(16 bit, 32 bit or 64 bit).
		MotorolaFloat,          // REAL floating point format according to IEEE-754 in big-endian format.Occupies 2, 4 or 8 bytes(16 bit, 32 bit or 64 bit).
		ASCII,                  // Channel values are strings of whatever single-byte character set was used when recording the file.
		UTF8,                   // Channel values are strings encoded as UTF-8
		IntelUTF16,             // UTF-16 little endian
		MotorolaUTF16,          // UTF-16 big endian
		ByteArray,              // Channel values are byte arrays.
		MimeSample,             // A BLOB, data bytes can be parsed using MIME encoding rules in the cn_md_comment field.Multiple MIME samples can be stored with varying length.
		MimeStream,             // Similar to MimeSample, but allows to handle continues MIME data streams with fixed length.
		CANopenDate,            // CANopen date value
		CANopenTime,            // CANopen time value
		IntelComplex,           // Complex numbers as little-endian value pairs.
		MotorolaComplex,        // Complex numbers as big-endian value pairs.
	}

	/// <summary>
	/// The conversion (CC) contains all information necessary to convert a value or value-pair from the raw value to the physical value.
	/// </summary>
	internal enum ConversionType : byte
	{
		/// <summary>
		/// Byte values follow declaration order from 0: Formula is 3, tblValueToValueInt 4 and
		/// tblBitfieldText 11. The name is shared with FennoRel.FileObjects.ConversionType.
		/// </summary>
		Identical,                  // No conversion, physical = raw value

		/// <summary>
		/// Example: P1 = 0.5, P2 = 10 and raw 40 give 10 + 0.5 * 40 = 30.
		/// </summary>
		Linear,                     // Function: f(x) = P2+(P1*x)    P1 = Factor, P2 = Offset
		                            // Stream of values: physical = P2 + (P1 * internal)

		Rational,                   // Function: f(x) = (P1*pow(x,2) + P2*x + P3) / (P4*pow(x,2) + P5*x + P6)    P1 … P6 = Coefficients
		                            // Stream of values: physical = (P1 * int^2 + P2 * int + P3) / (P4 * int^2 + P5 * int + P6)

		Formula,                    // Formula conversion, defined by a text string. The syntax of the formula has to be defined by the implementor.
		                            // Example of a formula: cc_formula = "X1 * 3 + 3"
		                            
		tblValueToValueInt,        // Value to value table with interpolation

		tblValueToValue,           // Value to value table without interpolation

		/// <summary>
		/// Example: ranges (0,9) → 1 and (10,19) → 2 map a raw 12 to 2.
		/// </summary>
		tblRangeToVal,              // Value range to value table without interpolation
		                            // Stream of values: [(InVal1_min,InVal1_max) → OutVal1]
		                            // If a value is within the range, the Physical value equals the corresponding OutVal.

		tblValueToText,             // Value to text/scaling table

		tblRangeToText,             // Value range to text table
		                            // If a value is within the range, the Physical value equals the corresponding OutText.

		tblTextToValue,             // Text to value table
		                            // If string value in channel equals the text string for a table entry, the Output equals that entry.

		tblTextToText,              // Text to text table (translation)
		                            // If the string value in the channel equals the InText string of a table entry, the output equals that entry.

		tblBitfieldText,            // Bitfield
		                            // For each signal value x, the integer representation of (x AND Mask) is computed. This allows to map bit values to text
	}

	/// <summary>
	/// The data group block contains all information about a group of recorded channels without the raw sample values. 
	/// </summary>
	internal enum DGLinks
	{

		dg_dg_next = 0,       // Link to next data group block (DGBlock) (linked list) or NIL if this is the last block in the list.
		dg_cg_first,        // Link to first channel group block (CGBlock) in the linked list of all channel groups that belong to this data group, or NIL.
		dg_data,            // Link to the associated data block(DTBlock, DZBlock, DLBlock or LDBlock).If the data block has been stored in DZBlocks, the link points to a DLBlock. If the link is NIL, this data group does not have sample data.The link should also be NIL if the file is finalized and there is no other data besides metadata in the file.
		dg_md_comment,      // Link to TXBlock/MDBlock with comment of the data group or NIL.

		/// <summary>
		/// Four links, so linkcount is 4.
		/// </summary>
		linkcount,
	}

	internal enum DILinks
	{
		linkcount,
	}

	internal enum DLLinks
	{
		linkcount,
	}

	internal enum DTLinks
	{
		linkcount,
	}

	internal enum DVLinks
	{
		linkcount,
	}

	internal enum DZLinks
	{
		linkcount,
	}

	/// <summary>
	/// A block specifier used to identify the format and content of a block
	/// </summary>
	internal enum BlockType
	{

		/// <summary>
		/// Unknown is 0, so an unset BlockType reads as Unknown; the other values follow list order
		/// up to HL at 25.
		/// </summary>
		Unknown,    // UNKOWN!
		HD,         // Header Block
		MD,         // Markdown Block
		TX,         // Text Block
		FH,         // File History Block
		CH,         // Channel Hierarchy Block
		AT,         // Attachment Block
		EV,         // Event Block
		DG,         // Data Group Block
		CG,         // Channel Group Block
		SI,         // Source Information Block
		CN,         // Channel Block
		CC,         // Channel Conversion Block
		CA,         // Channel Array Block
		DI,         // Data Invalidation Block
		DT,         // Data Block
		DV,         // Data Values Block
		SR,         // Sample Reduction Block
		RD,         // Reduction Data Block
		RI,         // Reduction Invalidation Block
		RV,         // Reduction Values Block
		SD,         // Signal Data Block
		DL,         // Data List Block
		LD,         // List Data Block
		DZ,         // Data Zipped Block
		HL,         // Header List Block
	}

	/// <summary>
	/// The event block (EV) describes a recording, trigger or marker event. All event blocks are stored in a linked list in the HDBlock.
	/// </summary>
	internal enum EVLinks
	{
		ev_ev_next = 0,       // Link to next event block (EV) (linked list)
		ev_ev_parent,       // Link to parent event block (EV)(for grouped events) or NIL
		ev_ev_range,        // Link to range event block(EV)(for range type events) or NIL
		ev_tx_name,         // Link to text block (TX) with the event name(identifier). If the name is empty, the link must be a NIL link.
		ev_md_comment,      // Link to text block (TX) with event comment, which may contain  details beyond the event name. If no comment exists, the link can be a NIL link.
		/// <summary>
		/// Five links, so linkcount is 5.
		/// </summary>
		linkcount,
	}

	/// <summary>
	/// The file history block (FH) contains comments about the changes done to this MDF file since it was created.
	/// </summary>
	internal enum FHLinks
	{
		fh_fh_next = 0,       // Link to next FH block (linked list)
		fh_md_comment,      // Link to TX/MD block with the most recent revision comment.
		/// <summary>
		/// Two links, so linkcount is 2.
		/// </summary>
		linkcount,
	}

	/// <summary>
	/// The header block (HD) - the root node of the MDF4xx system
	/// </summary>
	internal enum HDLinks
	{
		/// <summary>
		/// Six links from hd_dg_first at 0, so linkcount is 6.
		/// </summary>
		hd_dg_first = 0,      // Link to first data group block in linked list of data groups.
		hd_fh_first,        // Link to first file history block (FHBlock) in MDF file.Each time the file is modified a new FHBlock is added to the file.
		hd_ch_first,        // Link to first channel hierarchy block(CHBlock) tree structure of components.
		hd_at_first,        // Link to first attachment block (ATBlock) in linked list of attachments.
		hd_ev_first,        // Link to first event block (EVBlock) I a linked list of events. This list can be used for ordering the event blocks or for representation of attached event comments and channel attachments.
		hd_md_comment,      // Link to TX/MD block with comment about the whole measurement file.

		linkcount,
	}

	/// <summary>
	/// A header list block is a list of child block pointers. 
	/// </summary>
	internal enum HLLinks
	{
		hl_dl_first = 0,      // Link to first data list block in linked list of data lists.
		/// <summary>
		/// One link, so linkcount is 1.
		/// </summary>
		linkcount,
	}

	internal enum LDLinks
	{
		linkcount,
	}

	internal enum MDLinks
	{
		linkcount,
	}

	internal enum RDLinks
	{
		linkcount,
	}

	internal enum RILinks
	{
		linkcount,
	}

	internal enum RVLinks
	{
		linkcount,
	}

	/// <summary>
	/// The source information block (SI) describes the source of an acquisition or of a signal.
	/// </summary>
	internal enum SILinks
	{
		si_tx_name = 0,       // Link to text block (TX) with name of the source
		si_tx_path,         // Link to text block (TX) with path of the source
		si_md_comment,      // Link to TX/MD block with comment about the source
		/// <summary>
		/// Three links, so linkcount is 3.
		/// </summary>
		linkcount,
	}

	internal enum SIBusType : byte
	{
		/// <summary>
		/// Explicit values 0 to 8 fix each bus type regardless of member order.
		/// </summary>
		None = 0,		// No bus (interconnects, durations, ...)
		Other = 1,
		CAN = 2,
		LIN = 3,
		Most = 4,
		FlexRay = 5,
		KLine = 6,          // K-Line bus (ISO 9141 and ISO 14230)
		Ethernet = 7,
		USB = 8
	};

	internal enum SIType : byte
	{
		/// <summary>
		/// Explicit values 0 to 5; Other is 0, so a zeroed field reads as Other.
		/// </summary>
		Other = 0,		// Unknown source
		ECU = 1,        // Engine control unit (ECU)
		BUS = 2,        // Bus analysis tool (e.g. CANape offline, etc.)
		IO = 3,        // Interface/Equipment, possibly with programmable function (e.g. CAN IO, or a sensor, actuator box)
		Tool = 4,        // Tool generating information (e.g. configuration tool CANdelaandCANape, ASCET, signal processing, tec.)
		User = 5,        // User interaction(e.g.user input, external event, etc.)
	};

	/// <summary>
	/// The sample reduction block (SR) can be used to store reduced sample signals computed in a stream of values, such as minimum, maximum and average values.
	/// </summary>
	internal enum SRLinks
	{
		sr_sr_next = 0,       // Link to next sample reduction block (SRBlock) (linked list)
		sr_data,            // Link to reduction data block.
		/// <summary>
		/// Two links, so linkcount is 2.
		/// </summary>
		linkcount,
	}

	/// <summary>
	/// The signal data block (SD) holds the records of variable length signal data.
	/// </summary>
	internal enum SDLinks
	{
		linkcount,
	}

	/// <summary>
	/// The text block (TX) holds a null-terminated UTF8 string.
	/// </summary>
	internal enum TXLinks
	{
		linkcount,
	};
}
