// Stand-in for the GeneXus .NET runtime (GxClasses): the context, procedures and handlers
// that the generated code of this app runs on. Written from its callers; only what they use.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Threading;
using System.Web;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;

namespace GeneXus.Application
{
   public interface IGxContext
   {
      int Gx_err { get; set; }
      string Gx_dbt { get; set; }
      string Gx_ope { get; set; }
      string Gx_etb { get; set; }
      string wjLoc { get; set; }
      int nUserReturn { get; set; }
      msglist GX_msglist { get; set; }
      object ErrorHandlerInfo { get; }
      LocalUtil localUtil { get; }
      HttpContext HttpContext { get; }
      IGxSession GetSession( );
      IGxDataStore GetDataStore( string id );
      void SetDefaultTheme( string theme );
      void SetSubmitInitialConfig( IGxContext context );
      void CommitDataStores( string callerName, IDataStoreProvider dataStore );
      void CommitDataStores( );
      void RollbackDataStores( string callerName, IDataStoreProvider dataStore );
      void CloseConnections( );
      string GetMessage( string id, string lang );
      string GetMessage( string id, object[] args );
      int GetSoapErr( );
      string GetSoapErrMsg( );
      void SetSoapErr( int err, string msg );
      GxLocation GetLocation( string name );
      string GetCookie( string name );
      short SetCookie( string name, string value, string path, DateTime expires, string domain, int secure );
      bool WillRedirect( );
      void Redirect( string url );
   }

   public class GxContext : IGxContext
   {
      static readonly Dictionary<string, string> Messages = new Dictionary<string, string> {
         {"GXM_noupdate", "Registro já existe"}, {"GXM_keynfound", "Registro não encontrado"},
         {"GXM_lock", "O registro {0} está bloqueado"}, {"GXM_waschg", "{0} foi alterado"},
         {"GXM_del", "Não é possível excluir: existem registros de {0}"}, {"GXM_sucadded", "Dados adicionados com sucesso."},
         {"GXM_sucupdated", "Dados atualizados com sucesso."}, {"GXM_sucdeleted", "Dados excluídos com sucesso."},
         {"GXM_getbeforeupd", "É preciso obter o registro antes de atualizá-lo"}, {"GXM_recdeleted", "O registro foi excluído por outro usuário"},
         {"GXM_unexp", "Erro inesperado"}
      };
      readonly Dictionary<string, GxDataStore> dataStores = new Dictionary<string, GxDataStore>();
      readonly Dictionary<string, GxLocation> locations = new Dictionary<string, GxLocation>();
      readonly LocalUtil local = new LocalUtil();
      int soapErr;
      string soapErrMsg = "";

      public GxContext( )
      {
         HttpContext = System.Web.HttpContext.Current;
         GX_msglist = new msglist();
      }

      public GxContext( HttpContext httpContext ) : this()
      {
         HttpContext = httpContext;
      }

      public int Gx_err { get; set; }
      public string Gx_dbt { get; set; } = "";
      public string Gx_ope { get; set; } = "";
      public string Gx_etb { get; set; } = "";
      public string wjLoc { get; set; } = "";
      public int nUserReturn { get; set; }
      public msglist GX_msglist { get; set; }
      public object ErrorHandlerInfo { get { return this; } }
      public LocalUtil localUtil { get { return local; } }
      public HttpContext HttpContext { get; private set; }

      public static string Setting( string key, string defaultValue )
      {
         return ConfigurationManager.AppSettings[key] ?? defaultValue;
      }

      public IGxSession GetSession( )
      {
         return new GxWebSession(HttpContext);
      }

      public IGxDataStore GetDataStore( string id )
      {
         GxDataStore ds;
         if ( ! dataStores.TryGetValue(id, out ds) )
         {
            ds = new GxDataStore(Setting("Connection-" + id, ""));
            dataStores[id] = ds;
         }
         return ds;
      }

      public void SetDefaultTheme( string theme )
      {
      }

      public void SetSubmitInitialConfig( IGxContext context )
      {
         HttpContext = context.HttpContext;
      }

      public void CommitDataStores( string callerName, IDataStoreProvider dataStore )
      {
         CommitDataStores();
      }

      public void CommitDataStores( )
      {
         foreach ( GxDataStore ds in dataStores.Values )
            ds.Commit();
      }

      public void RollbackDataStores( string callerName, IDataStoreProvider dataStore )
      {
         foreach ( GxDataStore ds in dataStores.Values )
            ds.Rollback();
      }

      public void CloseConnections( )
      {
         foreach ( GxDataStore ds in dataStores.Values )
            ds.Close();
      }

      public string GetMessage( string id, string lang )
      {
         return GetMessage(id, new object[0]);
      }

      public string GetMessage( string id, object[] args )
      {
         string text;
         return Messages.TryGetValue(id, out text) ? string.Format(text, args) : id;
      }

      public int GetSoapErr( )
      {
         return soapErr;
      }

      public string GetSoapErrMsg( )
      {
         return soapErrMsg;
      }

      public void SetSoapErr( int err, string msg )
      {
         soapErr = err;
         soapErrMsg = msg;
      }

      public GxLocation GetLocation( string name )
      {
         GxLocation location;
         if ( ! locations.TryGetValue(name, out location) )
         {
            location = new GxLocation();
            locations[name] = location;
         }
         return location;
      }

      public string GetCookie( string name )
      {
         HttpCookie cookie = HttpContext?.Request.Cookies[name];
         return cookie == null ? "" : cookie.Value;
      }

      public short SetCookie( string name, string value, string path, DateTime expires, string domain, int secure )
      {
         if ( HttpContext == null )
            return 0;
         HttpCookie cookie = new HttpCookie(name, value) { Path = string.IsNullOrEmpty(path) ? "/" : path, Secure = secure == 1 };
         if ( expires != DateTime.MinValue )
            cookie.Expires = expires;
         if ( ! string.IsNullOrEmpty(domain) && HttpContext.Request.Url.Host.EndsWith(domain) )
            cookie.Domain = domain;
         HttpContext.Response.Cookies.Add(cookie);
         return 0;
      }

      public bool WillRedirect( )
      {
         return ! string.IsNullOrEmpty(wjLoc);
      }

      public void Redirect( string url )
      {
         HttpContext?.Response.Redirect(url, false);
      }
   }

   public static class DataStoreUtil
   {
      // The data stores open on first use, from the Connection-<name> settings.
      public static void LoadDataStores( IGxContext context )
      {
      }
   }

   // Where a SOAP client sends its calls (SoapParm.getlocation hands out one per name and context).
   public class GxLocation
   {
      public string Host { get; set; } = "";
      public int Port { get; set; }
      public string BaseUrl { get; set; } = "";
      public short Timeout { get; set; }
      public short Secure { get; set; }
      public short CancelOnError { get; set; }
   }

   public class LocalUtil
   {
      // Pictures: 99/99/9999 (day first), 99/99/99 99:99, and Z/9 number masks.
      public string Format( DateTime value, string picture )
      {
         if ( value == DateTime.MinValue )
            return picture.Replace('9', ' ');
         if ( picture == "99/99/9999" )
            return value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
         if ( picture == "99/99/99 99:99" )
            return value.ToString("dd/MM/yy HH:mm", CultureInfo.InvariantCulture);
         return value.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
      }

      public string Format( decimal value, string picture )
      {
         int decimals = picture.Contains(".") ? picture.Length - picture.IndexOf('.') - 1 : 0;
         string text = Math.Round(value, decimals).ToString("F" + decimals, CultureInfo.InvariantCulture);
         return text.PadLeft(picture.Length);
      }

      public string Format( long value, string picture )
      {
         return Format((decimal)value, picture);
      }
   }
}

namespace GeneXus.Procedure
{
   using GeneXus.Application;

   public abstract class GXProcedure
   {
      public IGxContext context { get; set; }
      public bool IsMain { get; set; }

      public msglist GX_msglist
      {
         get { return context.GX_msglist; }
      }

      public abstract void cleanup( );

      public virtual void initialize( )
      {
      }

      protected void exitApplication( )
      {
      }

      public static WaitCallback PropagateCulture( WaitCallback action )
      {
         CultureInfo culture = Thread.CurrentThread.CurrentCulture;
         return state => { Thread.CurrentThread.CurrentCulture = culture; action(state); };
      }
   }
}

namespace GeneXus.Application
{
   // Base of the generated transactions (business components) and web objects.
   public abstract class GXHttpHandler
   {
      public IGxContext context { get; set; }
      public bool IsMain { get; set; }

      public msglist GX_msglist
      {
         get { return context.GX_msglist; }
      }

      public virtual void webExecute( )
      {
      }

      protected virtual void createObjects( )
      {
      }

      public abstract void cleanup( );

      public virtual void initialize( )
      {
      }

      protected void flushBuffer( )
      {
      }

      protected object getParm( object[] parms, int index )
      {
         return parms[index];
      }
   }
}
