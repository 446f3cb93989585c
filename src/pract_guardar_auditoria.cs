/*
 * Records one audit entry. The caller gives the user's code and name, the program's name and
 * description, and a description of the event, and execute sends them with the server's current
 * local time as one INSERT into AUDITORIA. initialize builds a new DataStoreProvider on every call
 * over the companion __default class. Its only cursor is an update cursor, so nothing is read back
 * and getResults has nothing to do.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   /// <summary>
   /// Inserts one AUDITORIA row stamped with the current date and time.
   /// </summary>
   public class pract_guardar_auditoria : GXProcedure
   {
      public pract_guardar_auditoria( GxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_AActUsu ,
                           string aP1_AActUsuNom ,
                           string aP2_AActPgmNom ,
                           string aP3_AActPgmDes ,
                           string aP4_AActDes )
      {
         // This must come first: it creates the provider that the next line uses, and running it
         // again replaces the previous one.
         initialize();
         /* Using cursor P00032 */
         pr_default.execute(0, new Object[] {DateTime.Now, aP0_AActUsu, aP1_AActUsuNom, aP2_AActPgmNom, aP3_AActPgmDes, aP4_AActDes});
         // Releases cursor 0. The row is already written, since an update cursor runs its
         // statement inside execute.
         pr_default.close(0);
      }

      // Submitted work runs at once here.
      public void executeSubmit( string aP0_AActUsu ,
                                 string aP1_AActUsuNom ,
                                 string aP2_AActPgmNom ,
                                 string aP3_AActPgmDes ,
                                 string aP4_AActDes )
      {
         // The caller waits for the insert, and any database exception reaches the caller.
         execute(aP0_AActUsu, aP1_AActUsuNom, aP2_AActPgmNom, aP3_AActPgmDes, aP4_AActDes);
      }

      public void initialize( )
      {
         // Cursor 0 gets an empty buffer list because an INSERT returns no columns to copy.
         pr_default = new DataStoreProvider(context, new pract_guardar_auditoria__default(), new Object[][] { new Object[] {} });
      }

      private IDataStoreProvider pr_default ;
   }

   public class pract_guardar_auditoria__default : DataStoreHelperBase
   {
      public override Cursor[] getCursors( )
      {
         // The position of each ParDef pairs it with the value at the same index in execute's
         // Object[]. DateTime.Now must stay first to match AActFch, and a change to one list needs
         // the same change in the other.
         ParDef[] prmP00032 = new ParDef[] {
         new ParDef("AActFch",GXType.DateTime) ,
         new ParDef("AActUsu",GXType.VarChar) ,
         new ParDef("AActUsuNom",GXType.VarChar) ,
         new ParDef("AActPgmNom",GXType.VarChar) ,
         new ParDef("AActPgmDes",GXType.VarChar) ,
         new ParDef("AActDes",GXType.VarChar)
         };
         return new Cursor[] {
             new UpdateCursor("P00032", "INSERT INTO AUDITORIA(AActFch, AActUsu, AActUsuNom, AActPgmNom, AActPgmDes, AActDes) VALUES(@AActFch, @AActUsu, @AActUsuNom, @AActPgmNom, @AActPgmDes, @AActDes)", prmP00032)
         };
      }

      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
      }
   }

}
