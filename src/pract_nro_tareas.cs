/*
 * Counts the rows of TAREA with a single COUNT(*) cursor. The number is returned through the out
 * parameter of execute or as the return value of executeUdp. The provider writes the count into a
 * one-slot long buffer when execute reads the single result row, and executePrivate copies it from
 * there.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   /// <summary>
   /// The number of TAREA rows.
   /// </summary>
   public class pract_nro_tareas : GXProcedure
   {
      public pract_nro_tareas( GxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( out long aP0_Nro )
      {
         initialize();
         executePrivate();
         aP0_Nro=this.AV8Nro;
      }

      public long executeUdp( )
      {
         execute(out aP0_Nro);
         return aP0_Nro ;
      }

      void executePrivate( )
      {
         /* Using cursor P00022 */
         pr_default.execute(0, new Object[] {});
         // COUNT(*) always yields exactly one row, and execute already read it into the buffer, so
         // an empty table gives 0 here rather than a missing value.
         AV8Nro = P00022_AGXC1[0];
         pr_default.close(0);
      }

      public void initialize( )
      {
         // A new array on each initialize, so no count is carried over from an earlier call.
         P00022_AGXC1 = new long[1] ;
         pr_default = new DataStoreProvider(context, new pract_nro_tareas__default(),
            new Object[][] {
                new Object[] {
               P00022_AGXC1
               }
            }
         );
      }

      private long AV8Nro ;
      private long aP0_Nro ;
      private IDataStoreProvider pr_default ;
      private long[] P00022_AGXC1 ;
   }

   public class pract_nro_tareas__default : DataStoreHelperBase
   {
      public override Cursor[] getCursors( )
      {
         return new Cursor[] {
             new ForEachCursor("P00022", "SELECT COUNT(*) FROM TAREA", new ParDef[] {})
         };
      }

      /// <summary>
      /// Column 1 is the count, which PostgreSQL returns as a bigint; getLong turns it into a long.
      /// </summary>
      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         ((long[]) buf[0])[0] = rslt.getLong(1);
      }
   }

}
