// Stands in for the web server and the GeneXus runtime's handler factory: /{name}.aspx runs the page
// GeneXus.Programs.{name} of the program's assembly; it also keeps the web session and the sign-in
// stand-in, and serves static/ (jQuery, taken from the npm registry by the build).
using System;
using System.IO;
using System.Reflection;
using GeneXus.Application;
using GeneXus.Configuration;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;

namespace GeneXus.Http.Server
{
   public class GxHttpRequest
   {
      private readonly GxContext context;

      public GxHttpRequest( GxContext context )
      {
         this.context = context;
      }

      public string Method => context.GetRequestMethod( );
   }

   public static class GxWebHost
   {
      public static void Run( string[] args, Assembly programs )
      {
         WebApplicationBuilder builder = WebApplication.CreateBuilder( args);
         builder.Services.AddDistributedMemoryCache( );
         builder.Services.AddSession( );
         WebApplication app = builder.Build( );
         Config.ConnectionString = app.Configuration.GetConnectionString( "Default");
         app.UseSession( );
         app.UseStaticFiles( new StaticFileOptions { FileProvider = new PhysicalFileProvider( Path.Combine( AppContext.BaseDirectory, "static")), RequestPath = "/static" });
         // Sign-in stand-in: it only says who the user is; what the user may do is the program's own check.
         app.MapGet( "/login", ( HttpContext http, string codigo, string nombre ) =>
         {
            http.Session.SetString( "SES_CODIGO_USUARIO", codigo);
            http.Session.SetString( "SES_NOMBRE_USUARIO", nombre);
            return Results.Redirect( "wpact_tareas.aspx");
         });
         app.Map( "/{name}.aspx", async ( HttpContext http, string name ) =>
         {
            Type type = programs.GetType( "GeneXus.Programs." + name);
            if ( type == null || ! typeof( GXHttpHandler).IsAssignableFrom( type) )
            {
               http.Response.StatusCode = 404;
               return;
            }
            if ( http.Request.HasFormContentType )
            {
               await http.Request.ReadFormAsync( );
            }
            await http.Session.LoadAsync( );
            http.Response.ContentType = "text/html; charset=utf-8";
            byte[] page = ((GXHttpHandler)Activator.CreateInstance( type)).ProcessRequest( http);
            await http.Response.Body.WriteAsync( page);
         });
         app.Run( );
      }
   }
}
