using GeneXus.Application;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   /// <summary>
   /// A short script that shows the date format dd/mm/aaaa as the placeholder of the control.
   /// </summary>
   public class prc_get_formt_fecha : GXProcedure
   {
      public prc_get_formt_fecha( GxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Control ,
                           out string aP1_Html )
      {
         aP1_Html = "<script>document.getElementById(\"" + aP0_Control + "\").placeholder = \"dd/mm/aaaa\";</script>";
      }
   }

}
