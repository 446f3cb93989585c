/*
 * Drives the task list page through its posted events: search, clearing the filters, paging, the
 * navigation buttons and invalid input. Each test signs in a fresh user and seeds rows with the
 * shared helpers. It then posts a page it fetched back with one event name and checks the grid
 * codes, the captions or the redirect target. The search and clear tests fetch the page again
 * afterwards, because the filters must survive into a later plain GET.
 */
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Tareas.Tests
{
   public partial class TareasTests
   {
      /// <summary>
      /// Reads the short "Página x de y" text of the TEXTPAGINADO span, unlike Caption, which also
      /// carries the record total; gives an empty string when the span is absent.
      /// </summary>
      private static string Current( string page ) => Regex.Match( page, "<span id=\"TEXTPAGINADO\">([^<]*)</span>").Groups[1].Value;

      [Fact]
      public void Search_shows_the_matching_tasks_and_keeps_the_filters( )
      {
         var client = SignIn( );
         AddTasks( 12);
         AddTask( user + "-13", "Clave uno", prio: 3);
         AddTask( user + "-14", "otra CLAVE", prio: 3);
         AddTask( user + "-15", "clave baja", prio: 1);
         // A cookie of another application on the same host does not stop the post.
         client.DefaultRequestHeaders.Add( "Cookie", "GX_SESSION_ID=abc");
         // Task 15 matches the text but not priority 3, and "otra CLAVE" matching "clave" shows
         // that the text filter ignores case.
         string page = PostPage( client, Get( client), "REFRESH", ("vCACTDES", "clave"), ("vCACTPRIO", "3"));
         Assert.Equal( new[] { "13", "14" }, Codes( page));
         Assert.Equal( "Página 1 de 1 | Total de registros 2", Caption( page));
         Assert.Equal( "Página 1 de 1", Current( page));

         // This GET sends no filter values, so the filled field, the selected option and the
         // filtered grid can only come from what the previous post left in the session.
         page = Get( client);
         Assert.Contains( "name=\"vCACTDES\" id=\"vCACTDES\" value=\"clave\"", page);
         Assert.Contains( "<option value=\"3\" selected>Alta</option>", page);
         Assert.Equal( new[] { "13", "14" }, Codes( page));
      }

      [Fact]
      public void Limpiar_empties_the_filters_in_the_session_too( )
      {
         var client = SignIn( );
         AddTasks( 3);
         AddTask( user + "-04", "Clave");
         // Sets all four filters so that LIMPIAR has each of them to reset; the answer to this
         // post is not checked.
         PostPage( client, Get( client), "REFRESH", ("vCACTDES", "clave"), ("vFECHA_ACTIVIDAD", "01/03/2026"), ("vCACTPRIO", "2"), ("vCACTESTADO", "1"));
         string page = PostPage( client, Get( client), "LIMPIAR");
         Assert.Equal( Range( 1, 4), Codes( page));
         Assert.Equal( "Página 1 de 1 | Total de registros 4", Caption( page));
         page = Get( client);
         Assert.Contains( "name=\"vCACTDES\" id=\"vCACTDES\" value=\"\"", page);
         Assert.Contains( "name=\"vFECHA_ACTIVIDAD\" id=\"vFECHA_ACTIVIDAD\" value=\"\"", page);
         // The two selects label their empty choice differently, so both asserts are needed to see
         // each one back at 0.
         Assert.Contains( "<option value=\"0\" selected>[--TODOS--]</option>", page);
         Assert.Contains( "<option value=\"0\" selected>--TODOS--</option>", page);
         Assert.Equal( Range( 1, 4), Codes( page));
      }

      [Fact]
      public void Paging_buttons_move_between_the_first_and_the_last_page( )
      {
         var client = SignIn( );
         AddTasks( 25);
         string page = Get( client);
         // Each click posts the page returned by the previous one, so the calls depend on their
         // order; 25 rows at ten a page make three pages, the last holding 21 to 25.
         void Click( string eventName, int expectedPage, int first, int last )
         {
            page = PostPage( client, page, eventName);
            Assert.Equal( "Página " + expectedPage + " de 3", Current( page));
            Assert.Equal( Range( first, last), Codes( page));
         }
         Click( "PAGE SIGUIENTE", 2, 11, 20);
         Click( "PAGE SIGUIENTE", 3, 21, 25);
         // Next on the last page stays on page 3 instead of running past the end; previous on page
         // 1 below behaves the same way.
         Click( "PAGE SIGUIENTE", 3, 21, 25);
         Click( "PAGE ANTERIOR", 2, 11, 20);
         Click( "PAGE ANTERIOR", 1, 1, 10);
         Click( "PAGE ANTERIOR", 1, 1, 10);
         Click( "PAGE ULTIMA", 3, 21, 25);
         Click( "PAGE PRIMERA", 1, 1, 10);
         Assert.Equal( "Página 1 de 3 | Total de registros 25", Caption( page));
      }

      [Fact]
      public void Buttons_lead_to_the_other_pages_and_close_the_popup( )
      {
         var client = SignIn( );
         AddTasks( 1);
         string page = Get( client);
         // These events answer with a redirect, which SignIn's client does not follow, so the
         // Location header can be read directly.
         Assert.Equal( "tarea.aspx?,INS", Post( client, page, "ADICIONAR TAREA").Headers.Location.ToString( ));
         Assert.Equal( "wpact_actividades.aspx", Post( client, page, "LISTA DE ACTIVIDADES").Headers.Location.ToString( ));
         Assert.Equal( "wpact_cargar_excel.aspx", Post( client, page, "CARGAR DESDE EXCEL").Headers.Location.ToString( ));
         Assert.DoesNotContain( "id=\"TABLE8\"", PostPage( client, page, "CLOSEPOPUP"));
      }

      [Fact]
      public void Posted_values_that_are_not_valid_are_reported_and_run_no_event( )
      {
         var client = SignIn( );
         AddTasks( 1);
         string page = Get( client);
         // 31/02 is not a real date: the page warns, empties and focuses the field, and PostPage's
         // 200 check shows that the add event's redirect did not happen.
         string answer = PostPage( client, page, "ADICIONAR TAREA", ("vFECHA_ACTIVIDAD", "31/02/2026"));
         Assert.Contains( "<div class=\"gx-warning-message\">El valor de Fecha_Actividad no es una fecha válida</div>", answer);
         Assert.Contains( "name=\"vFECHA_ACTIVIDAD\" id=\"vFECHA_ACTIVIDAD\" value=\"\" autofocus>", answer);
         Assert.Equal( Range( 1, 1), Codes( answer));

         // A hidden paging field posted as 1000000 is rejected with a number warning instead of a
         // date warning.
         answer = PostPage( client, page, "ADICIONAR TAREA", ("vTOTALREGISTROS", "1000000"));
         Assert.Contains( "<div class=\"gx-warning-message\">El número no es válido</div>", answer);
      }
   }
}
