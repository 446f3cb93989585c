// Stands in for the GeneXus .NET runtime: the base of the procedures and the runtime's messages.
using System;
using System.Collections.Generic;
using GeneXus.Application;

namespace GeneXus.Procedure
{
   public abstract class GXProcedure
   {
      protected GxContext context;
      protected bool IsMain;
   }
}

namespace GeneXus.Resources
{
   // The runtime's messages; %1, %2 ... take the arguments.
   public static class Messages
   {
      private static readonly Dictionary<string, string> texts = new Dictionary<string, string>
      {
         ["GXM_faildate"] = "El valor de %1 no es una fecha válida",
         ["GXM_badnum"] = "El número no es válido"
      };

      public static string Get( string id, Object[] args )
      {
         string text = texts.TryGetValue( id, out string found) ? found : id;
         for ( int i = 0; i < args.Length; i++ )
         {
            text = text.Replace( "%" + (i + 1), Convert.ToString( args[i]));
         }
         return text;
      }
   }
}
