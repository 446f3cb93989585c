/*
 * Builds the HTML of a page heading and breadcrumb trail. The inputs are a title, a subtitle, up
 * to seven name/link pairs and the label of the current item. The pairs are lined up in two
 * parallel arrays and walked in order. Each caller value is HTML-encoded before it enters the
 * markup, and the current item always closes the list as an entry without a link.
 */
using System.Net;
using GeneXus.Application;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   /// <summary>
   /// The page header: the title with its subtitle, then a breadcrumb with one link for each name
   /// given and the current item last.
   /// </summary>
   public class prc_seg_gettitulo : GXProcedure
   {
      public prc_seg_gettitulo( GxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Titulo , string aP1_SubTitulo ,
                           string aP2_Nombre1 , string aP3_Link1 , string aP4_Nombre2 , string aP5_Link2 ,
                           string aP6_Nombre3 , string aP7_Link3 , string aP8_Nombre4 , string aP9_Link4 ,
                           string aP10_Nombre5 , string aP11_Link5 , string aP12_Nombre6 , string aP13_Link6 ,
                           string aP14_Nombre7 , string aP15_Link7 , string aP16_Actual ,
                           out string aP17_Html )
      {
         // The two arrays must keep the same order, since names[i] is paired with links[i].
         string[] names = { aP2_Nombre1, aP4_Nombre2, aP6_Nombre3, aP8_Nombre4, aP10_Nombre5, aP12_Nombre6, aP14_Nombre7 };
         string[] links = { aP3_Link1, aP5_Link2, aP7_Link3, aP9_Link4, aP11_Link5, aP13_Link6, aP15_Link7 };
         aP17_Html = "<h1>" + WebUtility.HtmlEncode( aP0_Titulo) + " <small>" + WebUtility.HtmlEncode( aP1_SubTitulo) + "</small></h1><ol class=\"breadcrumb\">";
         for ( int i = 0; i < names.Length; i++ )
         {
            // A pair whose name is null, empty or whitespace is dropped even if it has a link.
            // Names "Inicio", "" and "Tareas" give two links, Inicio then Tareas, with no gap.
            if ( ! string.IsNullOrWhiteSpace( names[i]) )
            {
               // HtmlEncode also escapes double quotes, so a link value cannot end the href
               // attribute early.
               aP17_Html = aP17_Html + "<li><a href=\"" + WebUtility.HtmlEncode( links[i]) + "\">" + WebUtility.HtmlEncode( names[i]) + "</a></li>";
            }
         }
         aP17_Html = aP17_Html + "<li class=\"active\">" + WebUtility.HtmlEncode( aP16_Actual) + "</li></ol>";
      }
   }

}
