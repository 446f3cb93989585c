// Stands in for the GeneXus .NET runtime: the base of the web pages. It renders plain HTML and takes
// plain form posts, so what the runtime would send to the browser by Ajax goes out with the page.
using System;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.WebControls;
using Microsoft.AspNetCore.Http;

namespace GeneXus.Http
{
   public abstract class GXHttpHandler
   {
      protected GxContext context;
      protected bool IsMain;

      protected msglist GX_msglist => context.GX_msglist;

      // Runs the page on one request and returns what it wrote.
      public byte[] ProcessRequest( HttpContext httpContext )
      {
         context.HttpContext = httpContext;
         initialize( ) ;
         webExecute( ) ;
         cleanup( ) ;
         return context.Body.ToArray( );
      }

      public abstract void webExecute( );

      public abstract void initialize( );

      public virtual void initialize_properties( )
      {
      }

      public virtual void InitializeDynEvents( )
      {
      }

      public virtual bool SupportAjaxEvent( ) => false;

      public virtual void cleanup( )
      {
      }

      protected void flushBuffer( ) => context.Writer.Flush( );

      protected string cgiGet( string name ) => context.HttpContext.Request.HasFormContentType ? context.HttpContext.Request.Form[name].ToString( ) : "";

      protected bool isFullAjaxMode( ) => false;

      // Nothing to send: the values and properties go out with the rendered page.
      protected void AssignAttri( string prefix, bool global, string name, string value )
      {
      }

      protected void AssignProp( string prefix, bool global, string control, string property, string value, bool ajax )
      {
      }

      protected void DoAjaxLoad( int grid, GXWebRow row )
      {
      }

      protected void setEventMetadata( string eventName, string metadata )
      {
      }

      protected void disableJsOutput( )
      {
      }

      protected void enableJsOutput( )
      {
      }

      protected void CallWebObject( string url ) => context.wjLoc = url;

      protected string formatLink( string link ) => link;

      protected string UrlEncode( string value ) => WebUtility.UrlEncode( value);

      protected string Decrypt64( string value, string key )
      {
         if ( string.IsNullOrEmpty( value) )
         {
            return "";
         }
         using Aes aes = Aes.Create( );
         aes.Key = Convert.FromHexString( key);
         try
         {
            return Encoding.UTF8.GetString( aes.DecryptCbc( Convert.FromBase64String( value), new byte[16]));
         }
         catch ( Exception e ) when ( e is FormatException || e is CryptographicException )
         {
            // A value not made with this key (a cookie of another application on the same host)
            // reads as empty.
            return "";
         }
      }

      protected void SendCloseFormHiddens( )
      {
         foreach ( var field in context.HiddenFields )
         {
            context.WriteHtmlText( "<input type=\"hidden\" name=\"" + field.Key + "\" value=\"" + GxWebStd.Encode( field.Value) + "\">");
         }
      }
   }

   public abstract class GXDataArea : GXHttpHandler
   {
   }

   public class GXWebComponent
   {
   }

   public class GXNullWebComponent : GXWebComponent
   {
   }
}

namespace GeneXus.Encryption
{
   public static class Crypto
   {
      private static readonly string serverKey = Convert.ToHexString( RandomNumberGenerator.GetBytes( 16));

      public static string GetServerKey( ) => serverKey;
   }
}
