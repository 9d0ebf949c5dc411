using System;

namespace MatlabFile.Data
{
    /*  *Reference-
        ?MATLAB file objects deciptor																	
        https://in.mathworks.com/help/pdf_doc/matlab/matfile_format.pdf
        From file 'matfile_format.pdf'
    */


    public enum MElementType : UInt16
    {
        // MATLAB Numeric Type = Data Type Identifier and Size
        INT8 = 1,           // 8-bit, signed
        UINT8 = 2,          //  8-bit, unsigned
        INT16 = 3,          //  16-bit, signed
        UINT16 = 4,         //  16-bit, unsigned
        INT32 = 5,          //  32-bit, signed
        UINT32 = 6,         //  32-bit, unsigned
        Single = 7,         //  32-bit, IEEE 754 single format
        /// <summary>
        /// No member exists for 8, 10 or 11, nor for 0; casting such a value yields an unnamed
        /// MElementType.
        /// </summary>
        Double = 9,         //  64-bit, IEEE 754 double format
        INT64 = 12,         //  64-bit, signed
        UINT64 = 13,        //  64-bit, unsigned
        Matrix = 14,        //  MATLAB array
        COMPRESSED = 15,    //  Compressed Data element
        UTF8 = 16,          //  Unicode UTF-8 Encoded Character Data
        UTF16 = 17,         //  Unicode UTF-16 Encoded Character Data
        UTF32 = 18,			//  UTF-32

    }

    /// <summary>
    /// If a *matrix* type the array flags subelement indicated the array datatype
    /// </summary>
    public enum MMatrixType : UInt32
    { 
        /// <summary>
        /// Starts at 1, so a zeroed MMatrixType matches no member; values then run to 15 without
        /// gaps.
        /// </summary>
        CellClass = 1,           
        StructureClass = 2,          
        ObjectClass = 3,          
        CharacterClass = 4,         
        SparseClass = 5,        
        DoubleArray = 6,          
        SingleArray = 7,        
        Int8Class = 8,          
        Uint8Class = 9,         
        Int16Class = 10,       
        Uint16Class = 11,       
        Int32Class = 12,        
        Uint32Class = 13,       
        Int64Class = 14,       
        Uint64Class = 15,   

    }

}
