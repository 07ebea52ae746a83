/*
 * Converts between text encodings, the EncodingFormat enumeration and free-text captions, and
 * detects a file's encoding from its byte order mark. GetEncoding and GetEncodingFormat match
 * captions without regard to case. Their two-argument overloads wrap them and turn any exception
 * into the supplied default. GetCaption and GetEncodingFormat(Encoding) go the other way, from an
 * Encoding back to a name or enum value. The two file methods share the same detection steps and
 * differ only in return type.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.IO.Compression; 
using System.Text;
using System.Security.Cryptography;
using System.Reflection;
using System.Xml.Schema;

namespace DralaTix
{
	/// <summary>   
	/// Encodings Class
	/// </summary>
	public sealed class Encodings
	{
		/// <summary>
		/// The private constructor means the class is used only through its static methods.
		/// </summary>
		private Encodings()
		{}

		static public string GetCaption (EncodingFormat ByEncodingFormat)
		{
			// The caption is the Description of the attribute that
			// EnumMemberInfoAttribute.GetThisAttribute returns for this member.
			return EnumMemberInfoAttribute.GetThisAttribute<EncodingFormat>(ByEncodingFormat).Description;
		}
		static public string GetCaption (Encoding ByEncoding)
		{
			// A null encoding yields an empty string rather than an exception.
			if ( ByEncoding == null )
				return "";
			if ( ByEncoding == Encoding.Unicode )
				return "Unicode";
			if ( ByEncoding == Encoding.BigEndianUnicode )
				return "Big Endian Unicode";
			if ( ByEncoding == Encoding.UTF8 )
				return "UTF-8";
			if ( ByEncoding == Encoding.UTF32 )
				return "UTF-32";
			if ( ByEncoding == Encoding.UTF7 )
				return "UTF-7";
			if ( ByEncoding == Encoding.ASCII )
				return "ASCII";
			// Code pages 936 and 950 are tested before Encoding.Default. On a system whose default
			// code page is 936, the result is "GB", not the ANSI caption.
			if ( ByEncoding.CodePage == 936 )
				return "GB";
			if ( ByEncoding.CodePage == 950 )
				return "BIG5";
			if ( ByEncoding == Encoding.Default )
				return "ANSI (" + ByEncoding.HeaderName + ")";
			return "Undefine";
		}
		static public Encoding GetEncoding (string ByCaption)
		{
			// ToLower makes matching case-insensitive, so "UTF-8" and "utf-8" both reach the UTF8
			// case. A null caption throws here before any case is tried.
			switch (ByCaption.ToLower()) 
			{
				case "ansi":
				case "default":
					return Encoding.Default ;
				case "big5":
				case "950":
				{
					// This encoding is not built from a code page but deserialized from a resource
					// embedded beside this type. The stream is closed once the object is read.
					Type Type = typeof (Encodings);
					Stream Stream;
					Stream = Type.Module.Assembly.GetManifestResourceStream (Type,"System.Text.Encoding(4.0_Big5_950).Serialize");
					Encoding TmpEncoding = (System.Text.Encoding) (Serializations.Binary.Deserialize(Stream));
					Stream.Close();
					Stream = null;
					return TmpEncoding;
				}
				case "gb":
				case "gb2312":
				case "936":
				{
					Type Type = typeof (Encodings);
					Stream Stream;
					Stream = Type.Module.Assembly.GetManifestResourceStream (Type,"System.Text.Encoding(4.0_GB2312_936).Serialize");
					Encoding TmpEncoding = (System.Text.Encoding) (Serializations.Binary.Deserialize(Stream));
					Stream.Close();
					Stream = null;
					return TmpEncoding;
				}
				case "unicode":
				case "utf-16" :
				case "utf 16":
				case "utf16":
				case "1200":
					return Encoding.Unicode ;
				case "bigendianunicode":
				case "big-endian-unicode":
				case "big endian unicode":
				case "utf-16be":
				case "utf 16be":
				case "utf16be":
				case "1201":
					return Encoding.BigEndianUnicode ;
				case "utf8":
				case "utf-8":
				case "utf 8":
				case "65001":
					return Encoding.UTF8 ;
				case "utf32":
				case "utf-32":
				case "utf 32":
				case "12000":
					return Encoding.UTF32 ;
				case "utf7":
				case "utf-7":
				case "utf 7":
				case "65000":
					return Encoding.UTF7 ;
				case "ascii":
				case "us-ascii":
				case "us ascii":
				case "20127":
					return Encoding.ASCII ;
				case "undefine":
				case "none":
					// These captions give null instead of an exception, so callers must handle a
					// null encoding.
					return null;
				default :
					string Message = "無法轉換指定的說明，指定的 " + ByCaption + " 未定義在 System.Text.Encoding";
					ArgumentException E = new ArgumentException(Message); 
					throw E ;
			}
		}
		 
		static public Encoding GetEncoding (string ByCaption,Encoding ByDefault)
		{
			// Any failure returns ByDefault, including a null or unknown caption or a problem
			// loading a resource-backed encoding.
			try
			{
				return GetEncoding(ByCaption);
			}
			catch
			{
				return ByDefault;
			}
		}
		
		static public Encoding GetEncoding (EncodingFormat ByEncodingFormat)
		{
			// Only Default, Unicode, BigEndianUnicode, UTF8, None and Undefine are handled; any
			// other value throws ArgumentException.
			switch (ByEncodingFormat) 
			{
				case EncodingFormat.Default :
					return Encoding.Default ;
				case EncodingFormat.Unicode :
					return Encoding.Unicode ;
				case EncodingFormat.BigEndianUnicode :
					return Encoding.BigEndianUnicode ;
				case EncodingFormat.UTF8 :
					return Encoding.UTF8 ;
				case EncodingFormat.None :
				case EncodingFormat.Undefine :
					return null;
				default :
					string Message = "無法轉換指定的 EncodingFormat，指定的 ByEncodingFormat 列舉型別無法轉換為相對應的 System.Text.Encoding";
					ArgumentException E = new ArgumentException(Message); 
					throw E ;
			}
		}
		
		static public EncodingFormat GetEncodingFormat (string ByCaption)
		{
			// This accepts fewer captions than GetEncoding: Big5, GB, UTF-32, UTF-7 and ASCII
			// names fall to the default branch and throw. Here "undefine" and "none" give distinct
			// values, while GetEncoding returns null for both.
			switch (ByCaption.ToLower()) 
			{
				case "ansi":
				case "default":
					return EncodingFormat.Default;
				case "unicode":
				case "utf-16" :
				case "utf 16":
				case "utf16":
				case "1200":
					return EncodingFormat.Unicode ;
				case "bigendianunicode":
				case "big-endian-unicode":
				case "big endian unicode":
				case "utf-16be":
				case "utf 16be":
				case "utf16be":
				case "1201":
					return EncodingFormat.BigEndianUnicode ;
				case "utf8":
				case "utf-8":
				case "utf 8":
				case "65001":
					return EncodingFormat.UTF8 ;
				case "undefine":
					return EncodingFormat.Undefine;
				case "none":
					return EncodingFormat.None;
				default :
					string Message = "無法轉換指定的說明，指定的 " + ByCaption + " 未定義在 System.Text.Encoding";
					ArgumentException E = new ArgumentException(Message); 
					throw E ;
			}
		}
		static public EncodingFormat GetEncodingFormat (string ByCaption,EncodingFormat ByDefault)
		{
			try
			{
				return GetEncodingFormat(ByCaption);
			}
			catch
			{
				return ByDefault;
			}
		}
		
		static public EncodingFormat GetEncodingFormat (Encoding ByEncoding)
		{
			if ( ByEncoding == Encoding.Unicode )
				return EncodingFormat.Unicode;
			if ( ByEncoding == Encoding.BigEndianUnicode )
				return EncodingFormat.BigEndianUnicode;
			if ( ByEncoding == Encoding.UTF8 )
				return EncodingFormat.UTF8;
			if ( ByEncoding == null )
				return EncodingFormat.None;
			if ( ByEncoding == Encoding.Default )
				return EncodingFormat.Default;
			// Encodings not matched above, such as Encoding.UTF32 or Encoding.ASCII, map to
			// Undefine.
			return EncodingFormat.Undefine;
		}

		static public Encoding GetFileEncoding (string ByFilePath)
		{
			FileStream FileStream;  

			try 
			{
				// Any failure to open is rethrown as FileNotFoundException, with the original kept
				// as the inner exception.
				FileStream = new FileStream (ByFilePath,FileMode.Open ,FileAccess.Read);
			} 
			catch (Exception E)
			{
				string Message = "開啟檔案時發生錯誤" + "指定的檔案不存在或被其他程序使用中";
				FileNotFoundException NewException = new FileNotFoundException (Message,E);
				throw NewException;
			}
			string FileCharacters  = null;
			// The buffer holds the whole file, since Length-1+1 equals Length, and an empty file
			// gives a zero-length array. A length beyond Int32 range makes Convert.ToInt32 throw
			// OverflowException.
			Byte[] Buffer = new Byte[Convert.ToInt32(FileStream.Length -1) +1];

			int ReadLength;
			ReadLength = FileStream.Read(Buffer, 0, Convert.ToInt32(FileStream.Length));

			// This builds a string of the first three bytes in uppercase hex, each followed by a
			// space, or the first two for a two-byte file. Shorter files leave it null, and the
			// ReadLength guards below keep IndexOf from being called on null.
			if (ReadLength > 2)
			{
				for (int i = 0; i <= 2; i++)
					FileCharacters = FileCharacters + Convert.ToString(Buffer[i],16).ToUpper() + " ";
			}
			else
			{
				if (ReadLength > 1)
				{
					for (int i = 0; i <= 1; i++)
						FileCharacters = FileCharacters + Convert.ToString(Buffer[i],16).ToUpper() + " ";
				}
			}
			FileStream.Close();
			FileStream = null;

			// Example: bytes EF BB BF 41 give "EF BB BF " and UTF8. Bytes FF FE 41 give "FF FE 41
			// ", which fails the first two tests and matches the third as little-endian Unicode. A
			// file with none of these marks falls back to Encoding.Default.
			if (ReadLength > 2 && FileCharacters.IndexOf("EF BB BF") == 0)
				return Encoding.UTF8;
			if (ReadLength > 1 && FileCharacters.IndexOf("FE FF") == 0)
				return Encoding.BigEndianUnicode ;
			if (ReadLength > 1 && FileCharacters.IndexOf("FF FE") == 0)
				return Encoding.Unicode;
			return Encoding.Default;
		}

		/// <summary>
		/// Repeats GetFileEncoding's steps but returns the matching EncodingFormat, so any change
		/// to detection must be made in both methods.
		/// </summary>
		static public EncodingFormat GetFileEncodingFormat (string ByFilePath)
		{
			FileStream FileStream;  

			try 
			{
				FileStream = new FileStream (ByFilePath,FileMode.Open ,FileAccess.Read);
			} 
			catch (Exception E)
			{
				string Message = "開啟檔案時發生錯誤" + "指定的檔案不存在或被其他程序使用中";
				FileNotFoundException NewException = new FileNotFoundException (Message,E);
				throw NewException;
			}
			string FileCharacters  = null;
			Byte[] Buffer = new Byte[Convert.ToInt32(FileStream.Length -1) +1];

			int ReadLength;
			// Read may return fewer bytes than requested, so the checks below rely on ReadLength
			// rather than the buffer size.
			ReadLength = FileStream.Read(Buffer, 0, Convert.ToInt32(FileStream.Length));

			if (ReadLength > 2)
			{
				for (int i = 0; i <= 2; i++)
					FileCharacters = FileCharacters + Convert.ToString(Buffer[i],16).ToUpper() + " ";
			}
			else
			{
				if (ReadLength > 1)
				{
					for (int i = 0; i <= 1; i++)
						FileCharacters = FileCharacters + Convert.ToString(Buffer[i],16).ToUpper() + " ";
				}
			}
			FileStream.Close();
			FileStream = null;

			if (ReadLength > 2 && FileCharacters.IndexOf("EF BB BF") == 0)
				return EncodingFormat.UTF8;
			if (ReadLength > 1 && FileCharacters.IndexOf("FE FF") == 0)
				return EncodingFormat.BigEndianUnicode;
			if (ReadLength > 1 && FileCharacters.IndexOf("FF FE") == 0)
				return EncodingFormat.Unicode;
			return EncodingFormat.Default;
		}
	}
}
