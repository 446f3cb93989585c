/*
 * Shared fixture and helpers for the task list tests. Factory hosts the program once against the
 * test database, and each test instance draws a new random user code. Sql, AddUser and AddTask
 * seed rows, while SignIn logs in through the host's login route. Get and Post then drive
 * wpact_tareas.aspx, and Post rebuilds the form from HTML, so a test hands the text of one
 * response to its next Post. Codes and Caption read the grid and paging text back out of a
 * response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Npgsql;
using Xunit;

namespace Tareas.Tests
{
   // One class, so the tests run one after another on the database that db/setup prepares; each makes
   // its own user and rows.
   public partial class TareasTests : IClassFixture<TareasTests.Factory>
   {
      private readonly WebApplicationFactory<Program> factory;
      /// <summary>
      /// "U" plus twelve hex digits of a new GUID; task codes start with it and a dash, which keeps
      /// each test's rows apart and lets Codes take the number after the last dash.
      /// </summary>
      private readonly string user = "U" + Guid.NewGuid().ToString("N")[..12];

      // One host for all the tests, on their own database (db/setup), so that they never touch the program's rows.
      public class Factory : WebApplicationFactory<Program>
      {
         /// <summary>
         /// Overrides the Default connection string, which Sql also reads from the host's
         /// configuration, so the page and the helpers use the same database.
         /// </summary>
         protected override void ConfigureWebHost( IWebHostBuilder host ) =>
            host.UseSetting( "ConnectionStrings:Default", "Host=localhost;Port=5432;Database=tareas_tests;Username=tareas;Password=tareas");
      }

      public TareasTests( Factory factory )
      {
         this.factory = factory;
      }

      private object Sql( string sql, params object[] values )
      {
         using var connection = new NpgsqlConnection( factory.Services.GetRequiredService<IConfiguration>().GetConnectionString( "Default"));
         connection.Open( );
         using var command = new NpgsqlCommand( sql, connection);
         for ( int i = 0; i < values.Length; i++ )
         {
            command.Parameters.AddWithValue( "p" + i, values[i] ?? DBNull.Value);
         }
         return command.ExecuteScalar( );
      }

      private void AddUser( string code, string name = "Juan", string paternal = "Perez", string maternal = "Lopez" ) =>
         Sql( "INSERT INTO USUARIO VALUES (@p0, @p1, @p2, @p3)", code, name, paternal, maternal);

      /// <summary>
      /// Defaults give a task starting 2026-03-01, due 2026-03-20, priority 2 and state 1; a null
      /// sup becomes the test user, so the task counts as the user's. Dates are passed as ISO text
      /// and cast to date in SQL.
      /// </summary>
      private void AddTask( string code, string des = "Tarea", string ini = "2026-03-01", string lim = "2026-03-20", short prio = 2, short estado = 1,
                            string req = null, string sup = null, string fin = null, string repr = null, string cli = null, string tareClie = null ) =>
         Sql( "INSERT INTO TAREA (CActCod, CActDes, CActFchIni, CActFchLim, CActFchFin, CActFchRepr, CActPrio, CactEstado, ActReqUseCod, ActSupUseCod, FATCLICod, TareClie) " +
              "VALUES (@p0, @p1, @p2::date, @p3::date, @p4::date, @p5::date, @p6, @p7, @p8, @p9, @p10, @p11)",
              code, des, ini, lim, fin, repr, prio, estado, req, sup ?? user, cli, tareClie);

      private void AddTasks( int count )
      {
         // Codes run "-01", "-02" and so on, matching what Range builds.
         for ( int i = 1; i <= count; i++ )
         {
            AddTask( user + "-" + i.ToString( "00"));
         }
      }

      private HttpClient SignIn( bool permitted = true )
      {
         // Inserts the user row; only the USUARIOACCION row added when permitted is true separates
         // a permitted user from a refused one.
         AddUser( user);
         if ( permitted )
         {
            Sql( "INSERT INTO USUARIOACCION VALUES (@p0, 'AC410000000')", user);
         }
         // Redirects are not followed, so tests can read Location headers; the client keeps the
         // cookies the login sets for later requests.
         HttpClient client = factory.CreateClient( new WebApplicationFactoryClientOptions { AllowAutoRedirect = false });
         Assert.Equal( "wpact_tareas.aspx", client.GetAsync( "/login?codigo=" + user + "&nombre=Juan").Result.Headers.Location.ToString( ));
         return client;
      }

      private static string Get( HttpClient client ) => client.GetStringAsync( "/wpact_tareas.aspx").Result;

      // Posts the page's form as a browser does, with the clicked event and the values the user typed.
      private static HttpResponseMessage Post( HttpClient client, string page, string eventName, params (string Name, string Value)[] typed )
      {
         var form = new Dictionary<string, string>( );
         // Collects text and hidden inputs whose name attribute comes before value, decoding HTML
         // entities such as &amp; back to the typed text.
         foreach ( Match input in Regex.Matches( page, "<input type=\"(?:text|hidden)\" name=\"([^\"]+)\"[^>]*? value=\"([^\"]*)\"") )
         {
            form[input.Groups[1].Value] = WebUtility.HtmlDecode( input.Groups[2].Value);
         }
         // For each select, takes the first option marked selected after its name.
         foreach ( Match select in Regex.Matches( page, "<select name=\"([^\"]+)\".*?<option value=\"([^\"]*)\" selected>") )
         {
            form[select.Groups[1].Value] = select.Groups[2].Value;
         }
         // Typed values overwrite scraped ones, or are added when the page had no such field.
         foreach ( var value in typed )
         {
            form[value.Name] = value.Value;
         }
         // The event goes in as E'name'., so "REFRESH" is sent as E'REFRESH'..
         form["_EventName"] = "E'" + eventName + "'.";
         return client.PostAsync( "/wpact_tareas.aspx", new FormUrlEncodedContent( form)).Result;
      }

      private static string PostPage( HttpClient client, string page, string eventName, params (string, string)[] typed )
      {
         HttpResponseMessage response = Post( client, page, eventName, typed);
         // Requires 200, so any post that answers with a redirect fails the test here.
         Assert.Equal( HttpStatusCode.OK, response.StatusCode);
         return response.Content.ReadAsStringAsync( ).Result;
      }

      private static List<string> Codes( string page ) =>
         Regex.Matches( page, "name=\"CACTCOD_\\d{4}\" value=\"[^\"]*-(\\d+)\"").Select( m => m.Groups[1].Value).ToList( );

      /// <summary>
      /// Reads the long caption, such as "Página 1 de 2 | Total de registros 12"; gives an empty
      /// string when the span is absent.
      /// </summary>
      private static string Caption( string page ) => Regex.Match( page, "<span id=\"TEXTBLOCKPAGINADO\">([^<]*)</span>").Groups[1].Value;
   }
}
