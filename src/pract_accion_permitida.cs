/*
 * Checks whether the signed-in user may take an action. It reads the user code that the sign-in
 * stored in the session under SES_CODIGO_USUARIO and asks one cursor for a USUARIOACCION row with
 * that user code and the given action code. The answer is true as soon as any row comes back.
 * execute must run initialize before executePrivate, because initialize builds the provider over
 * the companion __default class and the buffer it fills.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   /// <summary>
   /// True when the session's user has a USUARIOACCION row for the action.
   /// </summary>
   public class pract_accion_permitida : GXProcedure
   {
      public pract_accion_permitida( GxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_AccCod ,
                           out bool aP1_Permitido )
      {
         this.AV8AccCod = aP0_AccCod;
         initialize();
         executePrivate();
         aP1_Permitido=this.AV10Permitido;
      }

      public bool executeUdp( string aP0_AccCod )
      {
         // The field aP1_Permitido receives the out value, so the answer of execute can be
         // returned as a plain value.
         execute(aP0_AccCod, out aP1_Permitido);
         return aP1_Permitido ;
      }

      void executePrivate( )
      {
         // With no sign-in the session gives an empty text, so the query then looks for an empty
         // user code.
         AV9UseCod = context.GetSession().Get("SES_CODIGO_USUARIO");
         // The result is reset on each call, so a later call that finds no row cannot keep an
         // earlier true.
         AV10Permitido = false;
         /* Using cursor P00012 */
         pr_default.execute(0, new Object[] {AV9UseCod, AV8AccCod});
         // 101 means no current row. Only existence counts: one matching row or several give the
         // same true, and the UseCod read into the buffer is never used.
         if ( pr_default.getStatus(0) != 101 )
         {
            AV10Permitido = true;
         }
         pr_default.close(0);
      }

      public void initialize( )
      {
         AV9UseCod = "";
         P00012_A1UseCod = new string[] {""} ;
         // The outer array is indexed by cursor number (0 here). getResults writes each row's
         // UseCod into slot 0 of P00012_A1UseCod.
         pr_default = new DataStoreProvider(context, new pract_accion_permitida__default(),
            new Object[][] {
                new Object[] {
               P00012_A1UseCod
               }
            }
         );
      }

      private string AV8AccCod ;
      private string AV9UseCod ;
      private bool AV10Permitido ;
      private bool aP1_Permitido ;
      private IDataStoreProvider pr_default ;
      private string[] P00012_A1UseCod ;
   }

   public class pract_accion_permitida__default : DataStoreHelperBase
   {
      public override Cursor[] getCursors( )
      {
         // The order must match the Object[] that executePrivate passes (user code first, then
         // action code). The names match the @ placeholders in the statement.
         ParDef[] prmP00012 = new ParDef[] {
         new ParDef("AV9UseCod",GXType.VarChar) ,
         new ParDef("AV8AccCod",GXType.VarChar)
         };
         return new Cursor[] {
             new ForEachCursor("P00012", "SELECT UseCod FROM USUARIOACCION WHERE UseCod = @AV9UseCod and AccCod = @AV8AccCod", prmP00012)
         };
      }

      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         ((string[]) buf[0])[0] = rslt.getVarchar(1);
      }
   }

}
