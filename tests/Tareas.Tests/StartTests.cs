/*
 * Covers opening the page: what a permitted user sees on an empty list, the audit row written on
 * entry, and the redirect for users without the permission. Two kinds of refused user are tried:
 * one not signed in, and one signed in whose user has no permission row.
 */
using System.Net;
using Xunit;

namespace Tareas.Tests
{
   public partial class TareasTests
   {
      [Fact]
      public void Page_opens_for_a_permitted_user_and_records_the_entry( )
      {
         // Empties both task tables for every user, so that the page can show the "0 de 0"
         // caption.
         Sql( "DELETE FROM TAREARESPONSABLE; DELETE FROM TAREA");
         var client = SignIn( );
         string page = Get( client);
         Assert.Contains( "<h1>Lista de Tareas <small>Lista de Tareas.</small></h1>", page);
         Assert.Contains( "<a href=\"#\">Procesos de Registros</a>", page);
         Assert.Contains( "name=\"vCACTDES\"", page);
         Assert.Contains( "name=\"vFECHA_ACTIVIDAD\"", page);
         Assert.Contains( "<option value=\"3\">Alta</option><option value=\"2\">Media</option><option value=\"1\">Baja</option>", page);
         Assert.Contains( "<option value=\"1\">Pendiente</option><option value=\"2\">En Desarrollo</option><option value=\"3\">Terminado</option>", page);
         foreach ( string button in new[] { "BTNBUSCAR", "BTNLIMPIAR", "BTNADICIONAR", "BTNCARGARDESDEEXCEL" } )
         {
            Assert.Contains( "id=\"" + button + "\"", page);
         }
         // The list of activities button is hidden while the user has no tasks; the last assert
         // shows it again once one task exists.
         Assert.DoesNotContain( "BTNLISTARACTIVIDADES", page);
         Assert.Equal( "Página 0 de 0 | Total de registros 0", Caption( page));
         Assert.Contains( "<script src=\"static/dist/jquery-2.1.1.min.js\">", page);
         Assert.Contains( "jQuery v2.1.1", client.GetStringAsync( "/static/dist/jquery-2.1.1.min.js").Result);
         // COUNT(*) comes back from PostgreSQL as a bigint, hence the comparison with 1L.
         Assert.Equal( 1L, Sql( "SELECT COUNT(*) FROM AUDITORIA WHERE AActUsu = @p0 AND AActUsuNom = 'Juan' AND AActPgmNom = 'WPACT_TAREAS' AND AActDes = 'Se ha ingresado a la ventana de Tareas'", user));

         AddTask( user + "-01");
         Assert.Contains( "id=\"BTNLISTARACTIVIDADES\"", Get( client));
      }

      [Fact]
      public void Page_sends_users_without_the_permission_away( )
      {
         // This client never calls the login route, while signedIn logs in as a user who has no
         // permission row.
         var stranger = factory.CreateClient( new Microsoft.AspNetCore.Mvc.Testing.WebApplicationFactoryClientOptions { AllowAutoRedirect = false });
         var signedIn = SignIn( permitted: false);
         AddTask( user + "-01");
         foreach ( var client in new[] { stranger, signedIn } )
         {
            var response = client.GetAsync( "/wpact_tareas.aspx").Result;
            Assert.Equal( HttpStatusCode.Redirect, response.StatusCode);
            Assert.Equal( "wpact_no_autorizado.aspx?Lista+de+Tareas", response.Headers.Location.ToString( ));
         }
         // A post runs no event for such a user either.
         var post = Post( signedIn, "", "ADICIONAR TAREA");
         Assert.Equal( "wpact_no_autorizado.aspx?Lista+de+Tareas", post.Headers.Location.ToString( ));
         // No audit row was written for this user by either the GETs or the post.
         Assert.Equal( 0L, Sql( "SELECT COUNT(*) FROM AUDITORIA WHERE AActUsu = @p0", user));
      }
   }
}
