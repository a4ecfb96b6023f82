// Stand-in for the GeneXus .NET runtime (GxClasses): the data layer the generated cursors run on,
// over PostgreSQL through Npgsql. One connection and one transaction per data store of a context;
// cursor SQL runs as written, its :name parameters bound in order of first appearance; strings go
// untyped so that PostgreSQL takes the column's type (char(n) compares without trailing blanks).
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using GeneXus.Application;
using GeneXus.Data.NTier.ADO;
using Npgsql;

namespace GeneXus.Data
{
   public delegate void ErrorHandler( );

   public class GxErrorHandler
   {
      public GxErrorHandler( ErrorHandler handler, object info )
      {
         Handler = handler;
      }

      public ErrorHandler Handler { get; private set; }
   }

   public class ReturnInErrorHandlerException : Exception
   {
   }
}

namespace GeneXus.Data.NTier
{
   using GeneXus.Data;

   [Flags]
   public enum GxErrorMask
   {
      GX_NOMASK = 0, GX_MASKNOTFOUND = 1, GX_MASKLOOPLOCK = 2, GX_ROLLBACKSAVEPOINT = 4
   }

   public enum GxCacheFrequency { OFF }

   public enum GXType { Char, Date, DateTime, Int32, Boolean }

   public class ParDef
   {
      public ParDef( string name, GXType type, int length, int scale )
      {
         Name = name;
      }

      public string Name { get; private set; }
   }

   public interface IGxDataStore
   {
      GxSmartCacheProvider SmartCacheProvider { get; }
   }

   public class GxSmartCacheProvider
   {
      public void SetUpdated( string table )
      {
      }
   }

   public interface IFieldGetter
   {
      string getString( int id, int size );
      string getVarchar( int id );
      short getShort( int id );
      int getInt( int id );
      bool getBool( int id );
      Guid getGuid( int id );
      DateTime getGXDate( int id );
      DateTime getGXDateTime( int id );
      bool wasNull( int id );
   }

   public interface IFieldSetter
   {
      void SetParameter( int id, object value );
      void SetParameterDatetime( int id, DateTime value );
      void setNull( int id, object dbType );
   }

   public interface IDataStoreHelper
   {
      ICursor[] getCursors( );
      void getResults( int cursor, IFieldGetter rslt, object[] buf );
      void setParameters( int cursor, IFieldSetter stmt, object[] parms );
   }

   public abstract class DataStoreHelperBase
   {
   }

   public interface ICursor
   {
      CursorDef Def { get; }
   }

   public class CursorDef
   {
      public CursorDef( string name, string stmt, GxErrorMask errMask, object[] parmBinds )
      {
         Name = name;
         Stmt = stmt;
      }

      public CursorDef( string name, string stmt, bool current, GxErrorMask errMask, bool hold, IDataStoreHelper parent, object[] parmBinds, int blockSize, GxCacheFrequency cacheFrequency, bool hasNested, bool isForFirst )
         : this(name, stmt, errMask, parmBinds)
      {
      }

      public CursorDef( string name, string stmt, bool current, GxErrorMask errMask, bool hold, IDataStoreHelper parent, object[] parmBinds, int blockSize )
         : this(name, stmt, errMask, parmBinds)
      {
      }

      public string Name { get; private set; }
      public string Stmt { get; private set; }
   }

   public abstract class Cursor : ICursor
   {
      protected Cursor( CursorDef def )
      {
         Def = def;
      }

      public CursorDef Def { get; private set; }
   }

   public class ForEachCursor : Cursor
   {
      public ForEachCursor( CursorDef def ) : base(def)
      {
      }
   }

   public class UpdateCursor : Cursor
   {
      public UpdateCursor( CursorDef def ) : base(def)
      {
      }
   }

   public interface IDataStoreProvider
   {
      void execute( int cursor );
      void execute( int cursor, object[] parms );
      void readNext( int cursor );
      int getStatus( int cursor );
      void close( int cursor );
      void setErrorHandler( GxErrorHandler handler );
   }

   public class DataStoreProvider : IDataStoreProvider
   {
      readonly IGxContext context;
      readonly IDataStoreHelper helper;
      readonly ICursor[] cursors;
      readonly object[][] buffers;
      readonly List<object[]>[] rows;
      readonly int[] position;
      readonly int[] status;
      GxErrorHandler errorHandler;

      public DataStoreProvider( IGxContext context, IDataStoreHelper helper, object[][] buffers )
      {
         this.context = context;
         this.helper = helper;
         this.buffers = buffers;
         cursors = helper.getCursors();
         rows = new List<object[]>[cursors.Length];
         position = new int[cursors.Length];
         status = new int[cursors.Length];
      }

      GxDataStore DataStore
      {
         get { return (GxDataStore)context.GetDataStore("Default"); }
      }

      public void setErrorHandler( GxErrorHandler handler )
      {
         errorHandler = handler;
      }

      public void execute( int cursor )
      {
         execute(cursor, new object[0]);
      }

      public void execute( int cursor, object[] parms )
      {
         GxParameters values = new GxParameters();
         helper.setParameters(cursor, values, parms);
         string sql = cursors[cursor].Def.Stmt;
         context.Gx_err = 0;
         try
         {
            if ( cursors[cursor] is ForEachCursor )
            {
               rows[cursor] = DataStore.Query(sql, values);
               position[cursor] = -1;
               readNext(cursor);
            }
            else
            {
               int count = DataStore.Execute(sql, values);
               status[cursor] = count == 0 && ! sql.Contains("INSERT INTO") ? 101 : 0;
            }
         }
         catch ( PostgresException e )
         {
            rows[cursor] = new List<object[]>();
            status[cursor] = e.SqlState == "23505" ? 1 : e.SqlState == "55P03" ? 103 : 101;
            if ( status[cursor] == 101 )
            {
               context.Gx_err = 1;
               context.Gx_dbt = e.MessageText;
               if ( errorHandler == null )
                  throw;
               errorHandler.Handler();
            }
         }
      }

      public void readNext( int cursor )
      {
         List<object[]> list = rows[cursor];
         position[cursor]++;
         if ( list == null || position[cursor] >= list.Count )
         {
            status[cursor] = 101;
            return;
         }
         status[cursor] = 0;
         helper.getResults(cursor, new GxRow(list[position[cursor]]), buffers[cursor]);
      }

      public int getStatus( int cursor )
      {
         return status[cursor];
      }

      public void close( int cursor )
      {
         rows[cursor] = null;
      }
   }

   // One PostgreSQL connection with its open transaction, opened on first use.
   public class GxDataStore : IGxDataStore
   {
      static readonly Regex ParameterName = new Regex(@"(?<![:\w]):([A-Za-z_]\w*)");
      readonly string connectionString;
      NpgsqlConnection connection;
      NpgsqlTransaction transaction;

      public GxDataStore( string connectionString )
      {
         this.connectionString = connectionString;
      }

      public GxSmartCacheProvider SmartCacheProvider { get; } = new GxSmartCacheProvider();

      NpgsqlCommand Command( string sql, GxParameters values )
      {
         if ( connection == null )
         {
            connection = new NpgsqlConnection(connectionString);
            connection.Open();
         }
         if ( transaction == null )
            transaction = connection.BeginTransaction();
         NpgsqlCommand command = new NpgsqlCommand("", connection, transaction);
         List<string> names = new List<string>();
         command.CommandText = ParameterName.Replace(sql, m =>
         {
            string name = m.Groups[1].Value;
            if ( ! names.Contains(name) )
            {
               names.Add(name);
               object value = values.Get(names.Count) ?? DBNull.Value;
               NpgsqlParameter parameter = new NpgsqlParameter(name, value);
               if ( value is string )
                  parameter.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Unknown;
               command.Parameters.Add(parameter);
            }
            return "@" + name;
         });
         return command;
      }

      public List<object[]> Query( string sql, GxParameters values )
      {
         List<object[]> list = new List<object[]>();
         using ( NpgsqlCommand command = Command(sql, values) )
         using ( NpgsqlDataReader reader = command.ExecuteReader() )
         {
            while ( reader.Read() )
            {
               object[] row = new object[reader.FieldCount];
               reader.GetValues(row);
               list.Add(row);
            }
         }
         return list;
      }

      public int Execute( string sql, GxParameters values )
      {
         try
         {
            using ( NpgsqlCommand command = Command(sql, values) )
               return command.ExecuteNonQuery();
         }
         catch ( PostgresException )
         {
            if ( sql.StartsWith("SAVEPOINT gxupdate") )
            {
               using ( NpgsqlCommand back = new NpgsqlCommand("ROLLBACK TO SAVEPOINT gxupdate", connection, transaction) )
                  back.ExecuteNonQuery();
            }
            throw;
         }
      }

      public void Commit( )
      {
         transaction?.Commit();
         transaction = null;
      }

      public void Rollback( )
      {
         transaction?.Rollback();
         transaction = null;
      }

      public void Close( )
      {
         Rollback();
         connection?.Close();
         connection = null;
      }
   }
}

namespace GeneXus.Data.NTier.ADO
{
   // The values a helper's setParameters hands over, by 1-based position.
   public class GxParameters : IFieldSetter
   {
      readonly Dictionary<int, object> values = new Dictionary<int, object>();

      public object Get( int id )
      {
         object value;
         return values.TryGetValue(id, out value) ? value : null;
      }

      public void SetParameter( int id, object value )
      {
         values[id] = value;
      }

      public void SetParameterDatetime( int id, DateTime value )
      {
         values[id] = value;
      }

      public void setNull( int id, object dbType )
      {
         values[id] = DBNull.Value;
      }
   }

   // One row of a cursor's result, read by 1-based column.
   public class GxRow : IFieldGetter
   {
      readonly object[] row;

      public GxRow( object[] row )
      {
         this.row = row;
      }

      object Value( int id )
      {
         return row[id - 1] is DBNull ? null : row[id - 1];
      }

      public string getString( int id, int size )
      {
         return (Value(id) ?? "").ToString().PadRight(size);
      }

      public string getVarchar( int id )
      {
         return (Value(id) ?? "").ToString();
      }


      public short getShort( int id )
      {
         return Convert.ToInt16(Value(id) ?? 0);
      }

      public int getInt( int id )
      {
         return Convert.ToInt32(Value(id) ?? 0);
      }




      public bool getBool( int id )
      {
         return Convert.ToBoolean(Value(id) ?? false);
      }

      public Guid getGuid( int id )
      {
         return (Guid)(Value(id) ?? Guid.Empty);
      }

      public DateTime getGXDate( int id )
      {
         return getGXDateTime(id).Date;
      }

      public DateTime getGXDateTime( int id )
      {
         return (DateTime)(Value(id) ?? DateTime.MinValue);
      }

      public bool wasNull( int id )
      {
         return Value(id) == null;
      }
   }
}
