/**
 * @file   		PrimitiveToHexAsciiStrings.cs
 * @brief  		Contains a list of classes that can convert primitives to their
 * 				hex ascii representation stored in a string
 * @date   		1/1/11
 **/

using System;
using System.Text;


using System.Linq;

namespace ValleVo.DO_Utility
{
	/// <summary>
	/// Turns numbers into upper-case hex text with a fixed digit count per type: 2 for byte and
	/// sbyte, 4 for 16-bit types, 8 for 32-bit types and float, and 16 for 64-bit types and double.
	/// Array overloads join the per-element strings in index order with no separator, so the result
	/// length is the element count times that width. Negative signed values appear as
	/// two's-complement bits, and float and double as their raw IEEE bit patterns.
	/// </summary>
	public static class PrimitiveToHexAsciiStrings
	{
		#region Concrete Methods for Arrays of Primitive, ie byte[] , sbyte[] , and so on...
		/// <summary>
		/// Converts Length elements starting at Offset. Bad input returns "" instead of throwing: a
		/// null or empty array, a negative Offset, a Length of zero or less, or a range past the
		/// end. Example: for {0x0A, 0xFF, 0x10, 0x00}, Offset 1 and Length 2 give "FF10". Offset 2
		/// and Length 3 give "", because 5 exceeds the length 4.
		/// </summary>
		public static String PrimitiveArrayToHexAsciiString( byte[] ThePrimitiveArray , int Offset ,int Length )
		{
			if( ThePrimitiveArray == null										||
				ThePrimitiveArray.Length == 0									||
				Offset < 0 														||
				Length <= 0														||
				Offset + Length > ThePrimitiveArray.Length  )
			{
				return "";
			}
			StringBuilder TheResult = new StringBuilder();
			// The loop index counts from 0 within the range, and Offset is added only when the
			// element is read.
			for( int Index = 0; Index < Length; Index++ )
			{
				TheResult.Append( PrimitiveToHexAsciiString( ThePrimitiveArray[ Index + Offset ] ) );
			}
			return TheResult.ToString();			
		}
		
		/*****************************************************************/
		
		public static String PrimitiveArrayToHexAsciiString( sbyte[] ThePrimitiveArray 	, 
															 int Offset 				,
															 int Length )
		{
			// Uses the same range rules as the byte version. Each sbyte takes 2 digits, so {-1,
			// 16} gives "FF10".
			if( ThePrimitiveArray == null										||
				ThePrimitiveArray.Length == 0									||
				Offset < 0 														||
				Length <= 0														||
				Offset + Length > ThePrimitiveArray.Length  )
			{
				return "";
			}
			
			StringBuilder TheResult = new StringBuilder();
			for( int Index = 0; Index < Length; Index++ )
			{
				TheResult.Append( PrimitiveToHexAsciiString( ThePrimitiveArray[ Index + Offset ] ) );
			}
			return TheResult.ToString();	
		}
		
		/*****************************************************************/
		
		public static String PrimitiveArrayToHexAsciiString( ushort[] ThePrimitiveArray	, 
															 int Offset					,
															 int Length )
		{
			// Each element takes 4 digits, so {0x1234, 0x0005} gives "12340005".
			if( ThePrimitiveArray == null										||
				ThePrimitiveArray.Length == 0									||
				Offset < 0 														||
				Length <= 0														||
				Offset + Length > ThePrimitiveArray.Length  )
			{
				return "";
			}
			
			StringBuilder TheResult = new StringBuilder();
			for( int Index = 0; Index < Length; Index++ )
			{
				TheResult.Append( PrimitiveToHexAsciiString( ThePrimitiveArray[ Index + Offset ] ) );
			}
			return TheResult.ToString();	
		}
		
		/*****************************************************************/
		
		public static String PrimitiveArrayToHexAsciiString( short[] ThePrimitiveArray 	,
															 int Offset 				,
															 int Length )
		{
			// Negative values keep their 16-bit pattern, so {-2} gives "FFFE".
			if( ThePrimitiveArray == null										||
				ThePrimitiveArray.Length == 0									||
				Offset < 0 														||
				Length <= 0														||
				Offset + Length > ThePrimitiveArray.Length  )
			{
				return "";
			}
			
			StringBuilder TheResult = new StringBuilder();
			for( int Index = 0; Index < Length; Index++ )
			{
				TheResult.Append( PrimitiveToHexAsciiString( ThePrimitiveArray[ Index + Offset ] ) );
			}
			return TheResult.ToString();	
		}
		
		/*****************************************************************/
		
		public static String PrimitiveArrayToHexAsciiString( uint[] ThePrimitiveArray		,
															 int Offset 					,
															 int Length ) 
		{
			// Each element takes 8 digits, so {1} gives "00000001".
			if( ThePrimitiveArray == null										||
				ThePrimitiveArray.Length == 0									||
				Offset < 0 														||
				Length <= 0														||
				Offset + Length > ThePrimitiveArray.Length  )
			{
				return "";
			}
			
			StringBuilder TheResult = new StringBuilder();
			for( int Index = 0; Index < Length; Index++ )
			{
				TheResult.Append( PrimitiveToHexAsciiString( ThePrimitiveArray[ Index + Offset ] ) );
			}
			return TheResult.ToString();	
		}			
		
		/*****************************************************************/
		
		public static String PrimitiveArrayToHexAsciiString( int[] ThePrimitiveArray 	,
															 int Offset 				,
															 int Length ) 
		{
			// Negative ints print as 8 digits of their bit pattern, so {-1} gives "FFFFFFFF".
			if( ThePrimitiveArray == null										||
				ThePrimitiveArray.Length == 0									||
				Offset < 0 														||
				Length <= 0														||
				Offset + Length > ThePrimitiveArray.Length  )
			{
				return "";
			}
			
			StringBuilder TheResult = new StringBuilder();
			for( int Index = 0; Index < Length; Index++ )
			{
				TheResult.Append( PrimitiveToHexAsciiString( ThePrimitiveArray[ Index + Offset ] ) );
			}
			return TheResult.ToString();	
		}		
		
		/*****************************************************************/
		
		public static String PrimitiveArrayToHexAsciiString( ulong[] ThePrimitiveArray 	,
															 int Offset 				, 
															 int Length )
		{
			// Each element takes 16 digits, so two elements give 32 characters.
			if( ThePrimitiveArray == null										||
				ThePrimitiveArray.Length == 0									||
				Offset < 0 														||
				Length <= 0														||
				Offset + Length > ThePrimitiveArray.Length  )
			{
				return "";
			}
			
			StringBuilder TheResult = new StringBuilder();
			for( int Index = 0; Index < Length; Index++ )
			{
				TheResult.Append( PrimitiveToHexAsciiString( ThePrimitiveArray[ Index + Offset ] ) );
			}
			return TheResult.ToString();	
		}
		/*****************************************************************/
		
		public static String PrimitiveArrayToHexAsciiString( long[] ThePrimitiveArray 	, 
															 int Offset 				,
															 int Length ) 
		{
			// Uses the same 16-digit width as ulong, and a negative long shows its 64-bit pattern.
			if( ThePrimitiveArray == null										||
				ThePrimitiveArray.Length == 0									||
				Offset < 0 														||
				Length <= 0														||
				Offset + Length > ThePrimitiveArray.Length  )
			{
				return "";
			}
			
			StringBuilder TheResult = new StringBuilder();
			for( int Index = 0; Index < Length; Index++ )
			{
				TheResult.Append( PrimitiveToHexAsciiString( ThePrimitiveArray[ Index + Offset ] ) );
			}
			return TheResult.ToString();	
		}		
		
		/*****************************************************************/		
		
		public static String PrimitiveArrayToHexAsciiString( float[] ThePrimitiveArray	, 
															 int Offset					,
															 int Length )
		{
			// Each float becomes the 8 hex digits of its bits, so {1.0f} gives "3F800000".
			if( ThePrimitiveArray == null										||
				ThePrimitiveArray.Length == 0									||
				Offset < 0 														||
				Length <= 0														||
				Offset + Length > ThePrimitiveArray.Length  )
			{
				return "";
			}
			
			StringBuilder TheResult = new StringBuilder();
			for( int Index = 0; Index < Length; Index++ )
			{
				TheResult.Append( PrimitiveToHexAsciiString( ThePrimitiveArray[ Index + Offset ] ) );
			}
			return TheResult.ToString();	
		}
		
		/*****************************************************************/		
		
		public static String PrimitiveArrayToHexAsciiString( double[] ThePrimitiveArray	, 
															 int Offset					,
															 int Length )
		{
			// Each double becomes 16 hex digits of its bits, so {1.0} gives "3FF0000000000000".
			if( ThePrimitiveArray == null										||
				ThePrimitiveArray.Length == 0									||
				Offset < 0 														||
				Length <= 0														||
				Offset + Length > ThePrimitiveArray.Length  )
			{
				return "";
			}
			
			StringBuilder TheResult = new StringBuilder();
			for( int Index = 0; Index < Length; Index++ )
			{
				TheResult.Append( PrimitiveToHexAsciiString( ThePrimitiveArray[ Index + Offset ] ) );
			}
			return TheResult.ToString();	
		}					
		
		/*************************************************************************************************/	
		
		public static String PrimitiveArrayToHexAsciiString( byte[] ThePrimitiveArray )
		{
			// The whole-array form rejects only a null or empty array, returning ""; every element
			// is converted in order.
			if( ThePrimitiveArray == null										||
				ThePrimitiveArray.Length == 0 )
			{
				return "";
			}
			StringBuilder TheResult = new StringBuilder();
			for( int Index = 0; Index < ThePrimitiveArray.Length; Index++ )
			{
				TheResult.Append( PrimitiveToHexAsciiString( ThePrimitiveArray[ Index ] ) );
			}
			return TheResult.ToString();			
		}
		
		/*****************************************************************/
		
		public static String PrimitiveArrayToHexAsciiString( sbyte[] ThePrimitiveArray )
		{
			// Follows the same null and empty rule, and {-128} gives "80".
			if( ThePrimitiveArray == null										||
				ThePrimitiveArray.Length == 0 )
			{
				return "";
			}
			
			StringBuilder TheResult = new StringBuilder();
			for( int Index = 0; Index < ThePrimitiveArray.Length; Index++ )
			{
				TheResult.Append( PrimitiveToHexAsciiString( ThePrimitiveArray[ Index ] ) );
			}
			return TheResult.ToString();	
		}
		
		/*****************************************************************/
		
		public static String PrimitiveArrayToHexAsciiString( ushort[] ThePrimitiveArray )
		{
			// Each ushort becomes exactly 4 digits, so the output is always four times the array
			// length.
			if( ThePrimitiveArray == null										||
				ThePrimitiveArray.Length == 0 )
			{
				return "";
			}
			
			StringBuilder TheResult = new StringBuilder();
			for( int Index = 0; Index < ThePrimitiveArray.Length; Index++ )
			{
				TheResult.Append( PrimitiveToHexAsciiString( ThePrimitiveArray[ Index ] ) );
			}
			return TheResult.ToString();	
		}
		
		/*****************************************************************/
		
		public static String PrimitiveArrayToHexAsciiString( short[] ThePrimitiveArray )
		{
			// A short of -1 contributes "FFFF", never a minus sign.
			if( ThePrimitiveArray == null										||
				ThePrimitiveArray.Length == 0 )
			{
				return "";
			}
			
			StringBuilder TheResult = new StringBuilder();
			for( int Index = 0; Index < ThePrimitiveArray.Length; Index++ )
			{
				TheResult.Append( PrimitiveToHexAsciiString( ThePrimitiveArray[ Index ] ) );
			}
			return TheResult.ToString();	
		}
		
		/*****************************************************************/
		
		public static String PrimitiveArrayToHexAsciiString( uint[] ThePrimitiveArray) 
		{
			// Each element becomes 8 digits, so {0xABC} gives "00000ABC".
			if( ThePrimitiveArray == null										||
				ThePrimitiveArray.Length == 0 )
			{
				return "";
			}
			
			StringBuilder TheResult = new StringBuilder();
			for( int Index = 0; Index < ThePrimitiveArray.Length; Index++ )
			{
				TheResult.Append( PrimitiveToHexAsciiString( ThePrimitiveArray[ Index ] ) );
			}
			return TheResult.ToString();	
		}			
		
		/*****************************************************************/
		
		public static String PrimitiveArrayToHexAsciiString( int[] ThePrimitiveArray) 
		{
			// Each int becomes 8 digits of its bits, so {-1, 1} gives "FFFFFFFF00000001".
			if( ThePrimitiveArray == null										||
				ThePrimitiveArray.Length == 0 )
			{
				return "";
			}
			
			StringBuilder TheResult = new StringBuilder();
			for( int Index = 0; Index < ThePrimitiveArray.Length; Index++ )
			{
				TheResult.Append( PrimitiveToHexAsciiString( ThePrimitiveArray[ Index ] ) );
			}
			return TheResult.ToString();	
		}		
		
		/*****************************************************************/
		
		public static String PrimitiveArrayToHexAsciiString( ulong[] ThePrimitiveArray) 
		{
			// Each ulong becomes 16 zero-padded digits, so {255} gives "00000000000000FF".
			if( ThePrimitiveArray == null										||
				ThePrimitiveArray.Length == 0 )
			{
				return "";
			}
			
			StringBuilder TheResult = new StringBuilder();
			for( int Index = 0; Index < ThePrimitiveArray.Length; Index++ )
			{
				TheResult.Append( PrimitiveToHexAsciiString( ThePrimitiveArray[ Index ] ) );
			}
			return TheResult.ToString();	
		}		
		
		/*****************************************************************/
		
		public static String PrimitiveArrayToHexAsciiString( long[] ThePrimitiveArray) 
		{
			// A negative long shows all 64 bits, so {-1} gives sixteen F characters.
			if( ThePrimitiveArray == null										||
				ThePrimitiveArray.Length == 0 )
			{
				return "";
			}
			
			StringBuilder TheResult = new StringBuilder();
			for( int Index = 0; Index < ThePrimitiveArray.Length; Index++ )
			{
				TheResult.Append( PrimitiveToHexAsciiString( ThePrimitiveArray[ Index ] ) );
			}
			return TheResult.ToString();	
		}		
		
		/*****************************************************************/		
		
		public static String PrimitiveArrayToHexAsciiString( float[] ThePrimitiveArray )
		{
			// Floats go through the float overload, which formats their bits as an int, so 8
			// digits are added per element.
			if( ThePrimitiveArray == null										||
				ThePrimitiveArray.Length == 0 )
			{
				return "";
			}			
			
			StringBuilder TheResult = new StringBuilder();
			for( int Index = 0; Index < ThePrimitiveArray.Length; Index++ )
			{
				TheResult.Append( PrimitiveToHexAsciiString( ThePrimitiveArray[ Index ] ) );
			}
			return TheResult.ToString();	
		}
		
		/*****************************************************************/		
		
		public static String PrimitiveArrayToHexAsciiString( double[] ThePrimitiveArray )
		{
			// Doubles go through DoubleToInt64Bits, so 16 digits are added per element.
			if( ThePrimitiveArray == null										||
				ThePrimitiveArray.Length == 0 )
			{
				return "";
			}
			
			StringBuilder TheResult = new StringBuilder();
			for( int Index = 0; Index < ThePrimitiveArray.Length; Index++ )
			{
				TheResult.Append( PrimitiveToHexAsciiString( ThePrimitiveArray[ Index ] ) );
			}
			return TheResult.ToString();	
		}		
	
		#endregion
				
		/*************************************************************************************************/
		
		#region Concrete Methods for Primitive, ie byte , sbyte and so on..
		public static String PrimitiveByteToHexAsciiStringChar( byte ThePrimitive ) 
		{						
			// The minimum width is one digit, not a fixed one. 0x0A gives "A" but 0xAB gives "AB",
			// so values of 16 and up produce two characters.
			return String.Format( "{0,1:X01}" , ThePrimitive );								
		}	
		
		/*****************************************************************/
		
		public static String PrimitiveToHexAsciiString( byte ThePrimitive ) 
		{						
			// Alignment and precision are both 2, so small values are zero-padded; 0x0A gives
			// "0A".
			return String.Format( "{0,2:X02}" , ThePrimitive );								
		}
		
		/*****************************************************************/
		
		public static String PrimitiveToHexAsciiString( sbyte ThePrimitive ) 
		{						
			// Hex formatting of a negative sbyte uses its 8-bit pattern, so -1 gives "FF" and -128
			// gives "80".
			return String.Format( "{0,2:X02}" , ThePrimitive );												
		}
		
		/*****************************************************************/
		
		public static String PrimitiveToHexAsciiString( ushort ThePrimitive ) 
		{						
			// Pads to 4 digits, so 0x5 gives "0005".
			return String.Format( "{0,4:X04}" , ThePrimitive );
		}
		
		/*****************************************************************/
		
		public static String PrimitiveToHexAsciiString( short ThePrimitive ) 
		{						
			// A negative short keeps its 16 bits, so -1 gives "FFFF".
			return String.Format( "{0,4:X04}" , ThePrimitive );												
		}
		
		/*****************************************************************/
		
		public static String PrimitiveToHexAsciiString( uint ThePrimitive ) 
		{						
			return String.Format( "{0,8:X08}" , ThePrimitive );												
		}
		
		/*****************************************************************/
		
		public static String PrimitiveToHexAsciiString( int ThePrimitive ) 
		{						
			// The float overload also uses this after reinterpreting its bits as an int; -1 gives
			// "FFFFFFFF".
			return String.Format( "{0,8:X08}" , ThePrimitive );
		}				
		
		/*****************************************************************/
		
		public static String PrimitiveToHexAsciiString( ulong ThePrimitive ) 
		{					
			return String.Format( "{0,16:X16}" , ThePrimitive );					
		}
		
		/*****************************************************************/
		
		public static String PrimitiveToHexAsciiString( long ThePrimitive ) 
		{						
			// The double overload also uses this after DoubleToInt64Bits; -1 gives sixteen F
			// characters.
			return String.Format( "{0,16:X16}" , ThePrimitive );						
		}		
		
		/*****************************************************************/		
		
		public static String PrimitiveToHexAsciiString( float ThePrimitive ) 
		{						
			// The X specifier is only for integral types. .NET throws FormatException when it is
			// used on float, so the float's bits are formatted as an int.
			return PrimitiveToHexAsciiString( BitConverter.ToInt32( BitConverter.GetBytes( ThePrimitive ) , 0 ) );								
		}
		
		/*****************************************************************/		
		
		public static String PrimitiveToHexAsciiString( double ThePrimitive ) 
		{						
			// The X specifier is only for integral types. .NET throws FormatException when it is
			// used on double, so the double's bits are formatted as a long.
			return PrimitiveToHexAsciiString( BitConverter.DoubleToInt64Bits( ThePrimitive ) );														
		}		
		#endregion		
	}
}
