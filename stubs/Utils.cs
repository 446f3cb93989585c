// Stands in for the GeneXus .NET runtime: text, number and date helpers, the message list and the web
// session.
using System;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.AspNetCore.Http;

namespace GeneXus.Utils
{
   public static class StringUtil
   {
      public static string Trim( string s ) => (s ?? "").Trim( );

      public static string LTrim( string s ) => (s ?? "").TrimStart( );

      public static string RTrim( string s ) => (s ?? "").TrimEnd( );

      public static int StrCmp( string a, string b ) => string.CompareOrdinal( a ?? "", b ?? "");

      public static string PadL( string s, int length, string fill ) => s.PadLeft( length, fill[0]);

      // The number right-aligned in a field of the given length.
      public static string Str( decimal value, int length, int decimals ) => Math.Round( value, decimals).ToString( "F" + decimals, CultureInfo.InvariantCulture).PadLeft( length);

      public static string LTrimStr( decimal value, int length, int decimals ) => Str( value, length, decimals).TrimStart( );

      public static string NToC( decimal value, int length, int decimals, string decimalSeparator, string thousandSeparator ) => Str( value, length, decimals).Replace( ".", decimalSeparator);
   }

   public static class NumberUtil
   {
      public static decimal Val( string s, string decimalSeparator ) => decimal.TryParse( (s ?? "").Trim( ).Replace( decimalSeparator, "."), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal value) ? value : 0;
   }

   // Dates are written and read day/month/year (date format 2), the one order this program uses; the
   // empty date is DateTime.MinValue and shows as an empty text.
   public class LocalUtil
   {
      public decimal CToN( string s, string decimalSeparator, string thousandSeparator ) => NumberUtil.Val( (s ?? "").Replace( thousandSeparator, ""), decimalSeparator);

      public int VCDate( string s, int dateFormat ) => ( (s ?? "").Replace( "/", "").Trim( ).Length == 0 || CToD( s, dateFormat) != DateTime.MinValue ) ? 1 : 0;

      public DateTime CToD( string s, int dateFormat ) => DateTime.TryParseExact( (s ?? "").Trim( ), "d/M/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date) ? date : DateTime.MinValue;

      public string DToC( DateTime date, int dateFormat, string separator ) => date == DateTime.MinValue ? "" : date.ToString( "dd'" + separator + "'MM'" + separator + "'yyyy", CultureInfo.InvariantCulture);

      // The only picture in use is 99/99/9999.
      public string Format( DateTime date, string picture ) => DToC( date, 2, "/");
   }

   public class msglist
   {
      private readonly List<string> items = new List<string>( );

      public int DisplayMode { get; set; }

      public int ItemCount => items.Count;

      public void addItem( string text ) => items.Add( text);

      /// <summary>
      /// This stub drops the type and the control and keeps only the text. The GeneXus runtime's
      /// list keeps the type and the related control with each message.
      /// </summary>
      public void addItem( string text, int type, string control ) => items.Add( text);

      public string getItemText( int index ) => items[index - 1];
   }

   public interface IGxSession
   {
      string Get( string key );

      void Set( string key, string value );

      void Remove( string key );
   }

   public class GxWebSession : IGxSession
   {
      private readonly ISession session;

      public GxWebSession( ISession session )
      {
         this.session = session;
      }

      public string Get( string key ) => session.GetString( key) ?? "";

      public void Set( string key, string value ) => session.SetString( key, value ?? "");

      public void Remove( string key ) => session.Remove( key);
   }
}
