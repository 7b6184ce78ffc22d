/**
 * @file   		StringToPrimitives.cs
 * @brief  		Contains a list of classes that can convert a string to a primitive
 * 				if string is proper format ( ie its hex )
 * @date   		1/1/13
 **/

using System;
using System.Collections.Generic;

using System.Text;
using System.Linq;



namespace ValleVo.DO_Utility
{
	/// <summary>
	/// Checks and parses strings. The hex helpers build values one digit at a time and return false
	/// for invalid text. The StringToPrimitive overloads wrap Convert calls and turn any exception
	/// into false.
	/// </summary>
	public static class StringToPrimitives
	{
		#region Hex Ascii Checking Methods
		public static Boolean IsStringNumericOnly( String S )
		{
			// Null and empty are rejected. Char.IsDigit accepts any Unicode decimal digit, not
			// only '0' to '9'. A sign or separator makes the result false.
			if( S == null || S == "" )
			{
				return false;
			}
			
			for( int Index = 0 ; Index < S.Length ; Index++ )
			{
				if( !Char.IsDigit( S[ Index ] ) )
				{
			        return false;     
				}
			}
			
			return true;
		}
		
		/*****************************************************************/
		
		public static Boolean IsStringHexAscii( String S )
		{			
			if( S == null || S == "" )
			{
				return false;
			}
						
			foreach( Char ThisChar in S )
			{
				// Digits pass directly; other characters pass only as A to F in either case. So
				// "1aF" is valid and "0x1F" is not.
				if( !Char.IsDigit( ThisChar ) )
				{
					Char C = Char.ToUpper( ThisChar );
					if( C < 'A' || C > 'F' )
					{
				        return false;						
					}
				}										
			}						
			
			return true;
		}
		
		/*****************************************************************/
		
		public static Byte HexAsciiCharToByte( Char c ) 
		{
			// Maps '7' to 7 and 'c' or 'C' to 12. Any other character gives 0, so callers validate
			// the string first.
			if( Char.IsDigit( c ) )
			{
				return (Byte)( (Byte)c - (Byte)'0' );
			}
			Char C = Char.ToUpper( c );
			if( C >= 'A'  && C <= 'F' )
			{
				return (Byte)( (Byte)C - (Byte)'A' + 10 );
			}
			
			return 0;
		}
		#endregion		
		
		#region Hex Ascii to Primitive methods
		
		/// <summary>
		/// Reads two digits per byte, high digit first: an even index starts a byte, and the next
		/// odd index multiplies it by 16 and adds. Example "1A2": '1' starts 1, 'A' makes 1*16+10 =
		/// 0x1A, and '2' starts a new byte, giving {0x1A, 0x02}. An odd-length string leaves its
		/// last digit as a byte of its own.
		/// </summary>
		public static Boolean HexAsciiStringToPrimitive( String S		,
														out Byte[] TheValue )
		{
			TheValue = null;
			if( !IsStringHexAscii( S ) )
			{
				return false;
			}			
			
			List<Byte> TheValuesList = new List<Byte>( S.Length ); 
			
			for( int Index = 0 ; Index < S.Length ; Index++ )	
			{
				if( ( Index & 1 ) == 0 )
				{
					TheValuesList.Add( HexAsciiCharToByte( S[ Index ] ) );
				}
				else
				{
					// Index >> 1 is the byte slot that both digits of a pair share.
					TheValuesList[ Index >> 1 ] = (Byte)( TheValuesList[ Index >> 1 ] * 16 + HexAsciiCharToByte( S[ Index ] ) );
				}
			}
					
			TheValue = TheValuesList.ToArray();			
			
			return true;
		}	
		
		/*****************************************************************/
		
		public static Boolean HexAsciiStringToPrimitive( String S		,
				        					 			out UInt64 TheValue )
		{
			TheValue = 0;	
			if( !IsStringHexAscii( S ) )
			{
				return false;
			}			
			
			foreach( Char C in S )
			{
				// Each digit shifts the total one hex place; "FF" gives 15, then 15*16+15 = 255.
				TheValue = TheValue * 16 + HexAsciiCharToByte( C );
			}			
	  
			return true;	
		}
		
		/*****************************************************************/
		
		public static Boolean HexAsciiStringToPrimitive( String S		,
														out UInt32 TheValue )
		{
			TheValue = 0;		
			UInt64 Result;
			if( !HexAsciiStringToPrimitive( S , out Result ) )
			{
				return false;
			}
			// The cast keeps the low 32 bits, so "123456789" (0x123456789) becomes 0x23456789.
			TheValue = (UInt32)Result;
			return true;
		}
		
		/*****************************************************************/
		
		public static Boolean HexAsciiStringToPrimitive( String S		,
														out UInt16 TheValue )
		{
			TheValue = 0;		
			UInt64 Result;
			if( !HexAsciiStringToPrimitive( S , out Result ) )
			{
				return false;
			}
			TheValue = (UInt16)Result;
			return true;
		}
		
		/*****************************************************************/
		
		public static Boolean HexAsciiStringToPrimitive( String S		,
														out Byte TheValue )
		{
			TheValue = 0;		
			UInt64 Result;
			if( !HexAsciiStringToPrimitive( S , out Result ) )
			{
				return false;
			}
			// Only the low 8 bits survive, so "1FF" gives 0xFF.
			TheValue = (Byte)Result;
			return true;
		}		
		#endregion
			
		#region Base's for Parse and TryParse
		/// <summary>
		/// Parses decimal text with Convert.ToByte. Any exception, including format and overflow
		/// errors, is swallowed and reported as false with TheValue 0. A null string converts to 0
		/// and returns true.
		/// </summary>
		public static Boolean StringToPrimitive( String S		,
												out Byte TheValue )
		{
			TheValue = 0;
			try
			{
				TheValue = Convert.ToByte( S );
				return true;
			}
			catch
			{
			}
			return false;
		}
		
		/*****************************************************************/
		
		public static Boolean StringToPrimitive( String S			,
												out SByte TheValue )
		{
			TheValue = 0;
			try
			{
				TheValue = Convert.ToSByte( S );
				return true;
			}
			catch
			{
			}
			return false;
		}
		
		/*****************************************************************/
		
		public static Boolean StringToPrimitive( String S			,
												out UInt16 TheValue )
		{
			TheValue = 0;
			try
			{
				TheValue = Convert.ToUInt16( S );
				return true;
			}
			catch
			{
			}
			return false;
		}
		
		/*****************************************************************/
		
		public static Boolean StringToPrimitive( String S			,
												out Int16 TheValue )
		{
			TheValue = 0;
			try
			{
				
				TheValue = Convert.ToInt16( S );
				return true;
			}
			catch
			{
			}
			return false;
		}
		
		/*****************************************************************/
		
		public static Boolean StringToPrimitive( String S			,
												out UInt32 TheValue )
		{
			TheValue = 0;
			try
			{
				TheValue = Convert.ToUInt32( S );
				return true;
			}
			catch
			{
			}
			return false;
		}
		
		/*****************************************************************/
		
		public static Boolean StringToPrimitive( String S		,
												out Int32 TheValue )
		{
			TheValue = 0;
			try
			{
				TheValue = Convert.ToInt32( S );
				return true;
			}
			catch
			{
			}
			return false;
		}
		
		/*****************************************************************/
		
		public static Boolean StringToPrimitive( String S			,
												out UInt64 TheValue )
		{
			TheValue = 0;
			try
			{
				TheValue = Convert.ToUInt64( S );
				return true;
			}
			catch
			{
			}
			return false;
		}
		
		/*****************************************************************/
		
		public static Boolean StringToPrimitive( String S			,
												out Int64 TheValue )
		{
			TheValue = 0;
			try
			{
				TheValue = Convert.ToInt64( S );
				return true;
			}
			catch
			{
			}
			return false;
		}		
		
		/*****************************************************************/
		
		public static Boolean StringToPrimitive( String S		,
												out Single TheValue )
		{
			TheValue = 0;
			try
			{
				// Convert.ToSingle uses the current culture, so the decimal separator it accepts
				// depends on the machine's settings.
				TheValue = Convert.ToSingle( S );
				return true;
			}
			catch
			{
			}
			return false;
		}
		
		/*****************************************************************/
		
		public static Boolean StringToPrimitive( String S		,
												out Double TheValue )
		{
			TheValue = 0;
			try
			{
				// Culture rules apply here as for Single, and text that is not a number returns
				// false with 0.
				TheValue = Convert.ToDouble( S );
				return true;
			}
			catch
			{
			}
			return false;
		}		
		#endregion		
	}
}
