// Stands in for the GeneXus .NET runtime: the request context that a page and its procedures share,
// and the program's settings.
using System.Collections.Generic;
using System.IO;
using System.Text;
using GeneXus.Configuration;
using GeneXus.Resources;
using GeneXus.Utils;
using Microsoft.AspNetCore.Http;
using Npgsql;

namespace GeneXus.Configuration
{
   public static class Config
   {
      public static string ConnectionString;
   }
}

namespace GeneXus.Application
{
   public class GxContext
   {
      private NpgsqlConnection connection;
      public HttpContext HttpContext;
      // The page is written to a buffer; the host sends it, or the redirect, when the page ends.
      public readonly MemoryStream Body = new MemoryStream( );
      public readonly StreamWriter Writer;
      public readonly Dictionary<string, string> HiddenFields = new Dictionary<string, string>( );
      public readonly LocalUtil localUtil = new LocalUtil( );
      public readonly msglist GX_msglist = new msglist( );
      public int Gx_err;
      public short wbGlbDoneStart;
      public short wjLocDisableFrm;
      public string wjLoc = "";
      public string Theme = "";

      public GxContext( )
      {
         Writer = new StreamWriter( Body, new UTF8Encoding( false ));
      }

      public string GetRequestMethod( ) => HttpContext.Request.Method;

      public string GetCookie( string name ) => HttpContext.Request.Cookies[name] ?? "";

      public IGxSession GetSession( ) => new GxWebSession( HttpContext.Session);

      public string GetMessage( string id, params object[] args ) => Messages.Get( id, args);

      public void SetDefaultTheme( string theme ) => Theme = theme;

      public bool isSpaRequest( ) => false;

      // Every post is answered with the whole refreshed page, so there is no partial refresh to ask for.
      public void DoAjaxRefresh( )
      {
      }

      public void WriteHtmlText( string html ) => Writer.Write( html);

      public bool WillRedirect( ) => ! string.IsNullOrEmpty( wjLoc);

      public void Redirect( string url ) => HttpContext.Response.Redirect( url);

      public NpgsqlConnection GetConnection( )
      {
         if ( connection == null )
         {
            connection = new NpgsqlConnection( Config.ConnectionString);
            connection.Open( );
         }
         return connection;
      }

      public void CloseConnections( )
      {
         connection?.Dispose( );
         connection = null;
      }
   }
}
