/*
 * Checks which tasks the grid shows and how it renders their columns and paging. Most tests seed
 * rows through SQL and read the page over HTTP. Two tests instead build a session by hand and call
 * the page's ProcessRequest directly, so that it starts from values other pages leave in the
 * session. Range produces the two-digit code suffixes that Codes extracts, so the expected and
 * actual lists compare as strings.
 */
using System;
using System.Linq;
using System.Text;
using GeneXus.Programs;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.AspNetCore.Session;
using Microsoft.Extensions.Caching.Distributed;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Options;
using Xunit;

namespace Tareas.Tests
{
   public partial class TareasTests
   {
      /// <summary>
      /// Both ends are inclusive: Range(1, 4) gives "01" to "04"; to == from - 1 gives an empty
      /// array, and a smaller to throws because the count turns negative.
      /// </summary>
      private static string[] Range( int from, int to ) => Enumerable.Range( from, to - from + 1).Select( i => i.ToString( "00")).ToArray( );

      [Fact]
      public void Grid_shows_the_users_tasks_ten_a_page( )
      {
         var client = SignIn( );
         string other = user + "X";
         AddUser( other, "Ana", "Diaz", null);
         Sql( "INSERT INTO FATCLI VALUES (@p0, 'Cliente Norte')", user);
         // The user requests task 01 and another user supervises it; tasks 07 to 12 below swap the
         // roles, so the user is on each of the twelve tasks through one column or the other.
         AddTask( user + "-01", "Revisar contrato", prio: 3, estado: 3, req: user, sup: other, cli: user);
         AddTask( user + "-02", req: user, sup: other, tareClie: "Libre S.A.");
         for ( int i = 3; i <= 12; i++ )
         {
            AddTask( user + "-" + i.ToString( "00"), req: i <= 6 ? user : other, sup: i <= 6 ? other : user);
         }
         // Neither of these names the test user as requester or supervisor, and the total of 12
         // below shows that the grid leaves them out.
         AddTask( other + "-01", req: other, sup: other);
         AddTask( other + "-02", req: null, sup: other);
         // Two responsible people on task 01, which the grid later shows together in one cell
         // separated by a comma.
         Sql( "INSERT INTO TAREARESPONSABLE VALUES (@p0, @p1), (@p0, @p2)", user + "-01", other, user);

         string page = Get( client);
         Assert.Equal( Range( 1, 10), Codes( page));
         foreach ( string mode in new[] { "UPD", "DSP", "DLT" } )
         {
            Assert.Contains( "<a href=\"tarea.aspx?" + user + "-01," + mode + "\">", page);
         }
         Assert.Contains( "<td>Revisar contrato<input type=\"hidden\" name=\"CACTDES_0001\"", page);
         Assert.Contains( "<td>Juan Perez Lopez<input type=\"hidden\" name=\"ACTREQFULLNAME_0001\"", page);
         // Row 7 is requested by the other user, whose maternal name is null, and shows as "Ana
         // Diaz" with no trailing space.
         Assert.Contains( "<td>Ana Diaz<input type=\"hidden\" name=\"ACTREQFULLNAME_0007\"", page);
         // A linked FATCLI row gives the client's name; task 02 has no link and shows its free
         // text TareClie instead.
         Assert.Contains( "<td>Cliente Norte<input type=\"hidden\" name=\"TARECLIENOM_0001\"", page);
         Assert.Contains( "<td>Libre S.A.<input type=\"hidden\" name=\"TARECLIENOM_0002\"", page);
         Assert.Contains( "<td>01/03/2026<input type=\"hidden\" name=\"CACTFCHINI_0001\"", page);
         Assert.Contains( "<td>20/03/2026<input type=\"hidden\" name=\"CACTFCHLIM_0001\"", page);
         Assert.Contains( "<td>Juan Perez Lopez, Ana Diaz<input type=\"hidden\" name=\"CACTRESPONSABLES_0001\"", page);
         Assert.Contains( "<td>Alta<input type=\"hidden\" name=\"CACTPRIO_0001\" value=\"3\">", page);
         Assert.Contains( "<td>Terminado<input type=\"hidden\" name=\"CACTESTADO_0001\" value=\"3\">", page);
         Assert.Contains( "<td>Media<input type=\"hidden\" name=\"CACTPRIO_0002\" value=\"2\">", page);
         Assert.Contains( "<td>Pendiente<input type=\"hidden\" name=\"CACTESTADO_0002\" value=\"1\">", page);
         // Twelve rows at ten a page make two pages.
         Assert.Equal( "Página 1 de 2 | Total de registros 12", Caption( page));
         Assert.Contains( "<span id=\"TEXTPAGINADO\">Página 1 de 2</span>", page);
      }

      // Other pages of the program leave values in the session; this runs the page as the host does on
      // a session that already holds them.
      private ISession Session( string key, string value )
      {
         // Signing in first creates the user and the permission row; the session then lives in its
         // own in-memory cache, keyed by the user code, and holds the signed-in code plus one
         // extra key.
         SignIn( );
         var session = new DistributedSession( new MemoryDistributedCache( Options.Create( new MemoryDistributedCacheOptions( ))), user, TimeSpan.FromMinutes( 1), TimeSpan.FromMinutes( 1), ( ) => true, NullLoggerFactory.Instance, true);
         session.SetString( "SES_CODIGO_USUARIO", user);
         session.SetString( key, value);
         return session;
      }

      private static string Run( ISession session )
      {
         // A bare GET context whose only feature is the session; the page's returned bytes are
         // read as UTF-8.
         var http = new DefaultHttpContext( );
         http.Request.Method = "GET";
         http.Features.Set<ISessionFeature>( new SessionFeature { Session = session });
         return Encoding.UTF8.GetString( new wpact_tareas( ).ProcessRequest( http));
      }

      [Fact]
      public void An_alert_left_in_the_session_shows_once( )
      {
         var session = Session( "SES_MENSAJE_ALERT", "Tarea grabada");
         AddTask( user + "-01");
         Assert.Contains( "<div class=\"gx-success-message\">Tarea grabada</div>", Run( session));
         // The same session runs a second time without the alert, so the first run removes the
         // message once it has shown it.
         Assert.DoesNotContain( "Tarea grabada", Run( session));
      }

      [Fact]
      public void Client_name_filter_from_the_session_matches_part_of_the_name( )
      {
         // The upper-case "NORTE" still matches "Cliente Norte", while task 03 only mentions Norte
         // in its free text and is not listed, so this filter looks at the linked client's name
         // alone.
         var session = Session( "SES_FATCLINom", "NORTE");
         Sql( "INSERT INTO FATCLI VALUES (@p0, 'Cliente Norte'), (@p0 || 'S', 'Cliente Sur')", user);
         AddTask( user + "-01", cli: user);
         AddTask( user + "-02", cli: user + "S");
         AddTask( user + "-03", tareClie: "Norte sin ficha");
         Assert.Equal( new[] { "01" }, Codes( Run( session)));
      }

      [Fact]
      public void Each_filter_applies_only_when_it_is_set( )
      {
         var client = SignIn( );
         AddTask( user + "-01", "Revisar Contrato Anual", ini: "2026-03-01", prio: 3, estado: 1);
         // Each task carries the searched date in a different column (start, limit, end,
         // rescheduled), so the date searches below show that the date filter checks all four.
         AddTask( user + "-02", "informe mensual", ini: "2026-01-02", lim: "2026-04-15", prio: 1, estado: 2);
         AddTask( user + "-03", "Otro CONTRATO", ini: "2026-01-03", fin: "2026-05-05", prio: 3, estado: 3);
         AddTask( user + "-04", "Varios", ini: "2026-01-04", repr: "2026-06-06", prio: 2, estado: 1);
         string page = Get( client);
         // Each search posts from the same first page and sends all four filters, so no value
         // carries over from an earlier search; "0" in a select means no filter.
         string[] Search( string des = "", string date = "", string prio = "0", string estado = "0" ) =>
            Codes( PostPage( client, page, "REFRESH", ("vCACTDES", des), ("vFECHA_ACTIVIDAD", date), ("vCACTPRIO", prio), ("vCACTESTADO", estado))).ToArray( );
         Assert.Equal( Range( 1, 4), Search( ));
         Assert.Equal( new[] { "01", "03" }, Search( des: "contrato"));
         Assert.Equal( new[] { "01" }, Search( date: "01/03/2026"));
         Assert.Equal( new[] { "02" }, Search( date: "15/04/2026"));
         Assert.Equal( new[] { "03" }, Search( date: "05/05/2026"));
         Assert.Equal( new[] { "04" }, Search( date: "06/06/2026"));
         Assert.Equal( new[] { "01", "03" }, Search( prio: "3"));
         Assert.Equal( new[] { "01", "04" }, Search( estado: "1"));
         Assert.Equal( new[] { "03" }, Search( des: "CONTRATO", prio: "3", estado: "3"));
         // Filters combine: both match alone, yet no task meets both.
         Assert.Empty( Search( des: "contrato", date: "06/06/2026"));
      }

      [Fact]
      public void Grid_starts_at_the_posted_record_unless_a_filter_changed( )
      {
         var client = SignIn( );
         AddTasks( 12);
         string page = Get( client);
         // The posted value counts the rows before the first one shown: 10 skips rows 1 to 10 and
         // leaves 11 and 12.
         Assert.Equal( Range( 11, 12), Codes( PostPage( client, page, "REFRESH", ("GRID_nFirstRecordOnPage", "10"))));
         // The page asks for page 2 from record 10, but the changed text filter sends the grid
         // back to the first row and page 1.
         string changed = PostPage( client, page, "REFRESH", ("GRID_nFirstRecordOnPage", "10"), ("vPAGEACTUAL", "2"), ("vCACTDES", "tarea"));
         Assert.Equal( Range( 1, 10), Codes( changed));
         Assert.Equal( "Página 1 de 2", Current( changed));
      }
   }
}
