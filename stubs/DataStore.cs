// Stands in for the GeneXus .NET runtime: the data store provider that runs a program's cursors on
// PostgreSQL through Npgsql, values always as parameters.
using System;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Data;
using Npgsql;
using NpgsqlTypes;

namespace GeneXus.Data
{
   public enum GXType
   {
      VarChar,
      Int2,
      Int4,
      Int8,
      Date,
      DateTime
   }
}

namespace GeneXus.Data.NTier
{
   public class ParDef
   {
      public readonly string Name;
      public readonly GXType Type;

      public ParDef( string name, GXType type )
      {
         Name = name;
         Type = type;
      }
   }

   public class Cursor
   {
      public readonly string Name;
      public readonly string Statement;
      public readonly ParDef[] Parameters;

      public Cursor( string name, string statement, ParDef[] parameters )
      {
         Name = name;
         Statement = statement;
         Parameters = parameters;
      }
   }

   // A cursor that reads rows.
   public class ForEachCursor : Cursor
   {
      public ForEachCursor( string name, string statement, ParDef[] parameters ) : base( name, statement, parameters)
      {
      }
   }

   // A cursor that inserts, updates or deletes.
   public class UpdateCursor : Cursor
   {
      public UpdateCursor( string name, string statement, ParDef[] parameters ) : base( name, statement, parameters)
      {
      }
   }

   // Column numbers start at 1.
   public interface IFieldGetter
   {
      bool wasNull( int id );

      string getVarchar( int id );

      short getShort( int id );

      long getLong( int id );

      DateTime getGXDate( int id );
   }

   public abstract class DataStoreHelperBase
   {
      public abstract Cursor[] getCursors( );

      public abstract void getResults( int cursor, IFieldGetter rslt, Object[] buf );

      // A dynamic cursor answers its statement and, per parameter, 1 where that parameter is not used.
      public virtual Object[] getDynamicStatement( int cursor, GxContext context, Object[] dynConstraints ) => null;
   }

   public interface IDataStoreProvider
   {
      void dynParam( int cursor, Object[] dynConstraints );

      void execute( int cursor, Object[] parms );

      short getStatus( int cursor );

      void readNext( int cursor );

      void close( int cursor );
   }

   public class DataStoreProvider : IDataStoreProvider
   {
      private static readonly NpgsqlDbType[] types = { NpgsqlDbType.Varchar, NpgsqlDbType.Smallint, NpgsqlDbType.Integer, NpgsqlDbType.Bigint, NpgsqlDbType.Date, NpgsqlDbType.Timestamp };
      private readonly GxContext context;
      private readonly DataStoreHelperBase helper;
      private readonly Cursor[] cursors;
      private readonly Object[][] buffers;
      private readonly Object[][] dynConstraints;
      private readonly List<Object[]>[] rows;
      private readonly int[] position;

      public DataStoreProvider( GxContext context, DataStoreHelperBase helper, Object[][] buffers )
      {
         this.context = context;
         this.helper = helper;
         this.buffers = buffers;
         cursors = helper.getCursors( );
         dynConstraints = new Object[cursors.Length][];
         rows = new List<Object[]>[cursors.Length];
         position = new int[cursors.Length];
      }

      public void dynParam( int cursor, Object[] dynConstraints ) => this.dynConstraints[cursor] = dynConstraints;

      public void execute( int cursor, Object[] parms )
      {
         Cursor def = cursors[cursor];
         string statement = def.Statement;
         short[] unused = new short[def.Parameters.Length];
         if ( dynConstraints[cursor] != null )
         {
            Object[] dynamic = helper.getDynamicStatement( cursor, context, dynConstraints[cursor]);
            statement = (string)dynamic[0];
            unused = (short[])dynamic[1];
         }
         using NpgsqlCommand command = new NpgsqlCommand( statement, context.GetConnection( ));
         for ( int i = 0; i < def.Parameters.Length; i++ )
         {
            if ( unused[i] == 0 )
            {
               command.Parameters.Add( new NpgsqlParameter( def.Parameters[i].Name, types[(int)def.Parameters[i].Type]) { Value = parms[i] });
            }
         }
         rows[cursor] = new List<Object[]>( );
         position[cursor] = -1;
         if ( def is UpdateCursor )
         {
            command.ExecuteNonQuery( );
            return;
         }
         using ( NpgsqlDataReader reader = command.ExecuteReader( ) )
         {
            while ( reader.Read( ) )
            {
               Object[] row = new Object[reader.FieldCount];
               reader.GetValues( row);
               rows[cursor].Add( row);
            }
         }
         readNext( cursor);
      }

      // 101 once the rows are all read.
      public short getStatus( int cursor ) => (short)(( position[cursor] >= 0 && position[cursor] < rows[cursor].Count ) ? 0 : 101);

      public void readNext( int cursor )
      {
         position[cursor]++;
         if ( position[cursor] < rows[cursor].Count )
         {
            helper.getResults( cursor, new FieldGetter( rows[cursor][position[cursor]]), buffers[cursor]);
         }
      }

      public void close( int cursor ) => rows[cursor]?.Clear( );

      private class FieldGetter : IFieldGetter
      {
         private readonly Object[] row;

         public FieldGetter( Object[] row )
         {
            this.row = row;
         }

         public bool wasNull( int id ) => row[id - 1] is DBNull;

         public string getVarchar( int id ) => wasNull( id) ? "" : (string)row[id - 1];

         public short getShort( int id ) => wasNull( id) ? (short)0 : Convert.ToInt16( row[id - 1]);

         public long getLong( int id ) => wasNull( id) ? 0 : Convert.ToInt64( row[id - 1]);

         public DateTime getGXDate( int id ) => wasNull( id) ? DateTime.MinValue : ((DateOnly)row[id - 1]).ToDateTime( TimeOnly.MinValue);
      }
   }
}
