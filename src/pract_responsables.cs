/*
 * Builds one text naming everyone responsible for a task. The cursor joins TAREARESPONSABLE to
 * USUARIO on the user code, keeps the rows of the given task code and orders them by user code.
 * executePrivate then walks the rows, appending one full name per row. Each row's three name
 * columns land in one-slot buffers that the provider overwrites on every readNext, so each name
 * must be used before moving on. A task with no responsables gives an empty text.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// The full names of the task's responsables, by user code, comma-separated.
   /// </summary>
   public class pract_responsables : GXProcedure
   {
      public pract_responsables( GxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_CActCod ,
                           out string aP1_Responsables )
      {
         this.AV8CActCod = aP0_CActCod;
         initialize();
         executePrivate();
         aP1_Responsables=this.AV9Responsables;
      }

      void executePrivate( )
      {
         // Starts empty on every call, so names from an earlier call are not carried over.
         AV9Responsables = "";
         /* Using cursor P00042 */
         pr_default.execute(0, new Object[] {AV8CActCod});
         while ( pr_default.getStatus(0) != 101 )
         {
            // The separator goes only before the second and later names: names "Ana Ruiz" and
            // "Luis Paz" give "Ana Ruiz, Luis Paz". A row whose whole name trims to empty still
            // adds a separator when it is not first, e.g. "Ana Ruiz, ".
            if ( ! String.IsNullOrEmpty(AV9Responsables) )
            {
               AV9Responsables = AV9Responsables + ", ";
            }
            // Each join is trimmed, so a missing surname leaves no stray space. For example, " Ana
            // ", "Ruiz" and "" give "Ana Ruiz" + " " + "", which trims to "Ana Ruiz". NULL columns
            // arrive as "".
            AV9Responsables = AV9Responsables + StringUtil.Trim( StringUtil.Trim( StringUtil.Trim( P00042_A3UseNom[0]) + " " + StringUtil.Trim( P00042_A4UseApePat[0])) + " " + StringUtil.Trim( P00042_A7UseApeMat[0]));
            // Moves to the next row and refills the buffers. Without it the loop would never reach
            // status 101.
            pr_default.readNext(0);
         }
         pr_default.close(0);
      }

      public void initialize( )
      {
         P00042_A3UseNom = new string[] {""} ;
         P00042_A4UseApePat = new string[] {""} ;
         P00042_A7UseApeMat = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new pract_responsables__default(),
            new Object[][] {
                new Object[] {
               P00042_A3UseNom, P00042_A4UseApePat, P00042_A7UseApeMat
               }
            }
         );
      }

      private string AV8CActCod ;
      private string AV9Responsables ;
      private IDataStoreProvider pr_default ;
      private string[] P00042_A3UseNom ;
      private string[] P00042_A4UseApePat ;
      private string[] P00042_A7UseApeMat ;
   }

   public class pract_responsables__default : DataStoreHelperBase
   {
      public override Cursor[] getCursors( )
      {
         ParDef[] prmP00042 = new ParDef[] {
         new ParDef("AV8CActCod",GXType.VarChar)
         };
         // The ORDER BY on T1.UseCod fixes the order of names in the result, whatever their
         // spelling.
         return new Cursor[] {
             new ForEachCursor("P00042", "SELECT T2.UseNom, T2.UseApePat, T2.UseApeMat FROM TAREARESPONSABLE T1 INNER JOIN USUARIO T2 ON T2.UseCod = T1.UseCod WHERE T1.CActCod = @AV8CActCod ORDER BY T1.UseCod", prmP00042)
         };
      }

      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         ((string[]) buf[0])[0] = rslt.getVarchar(1);
         ((string[]) buf[1])[0] = rslt.getVarchar(2);
         ((string[]) buf[2])[0] = rslt.getVarchar(3);
      }
   }

}
