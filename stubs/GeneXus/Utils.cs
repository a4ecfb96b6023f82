// Stand-in for the GeneXus .NET runtime (GxClasses): string, date and number functions, SDTs and their
// JSON, collections, messages and the business-component plumbing that the generated code calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using GeneXus.Application;
using Newtonsoft.Json.Linq;

namespace GeneXus.Utils
{
   public static class StringUtil
   {
      public static int StrCmp( string a, string b )
      {
         return string.CompareOrdinal((a ?? "").TrimEnd(' '), (b ?? "").TrimEnd(' '));
      }

      public static string Trim( string s )
      {
         return (s ?? "").Trim(' ');
      }

      public static string RTrim( string s )
      {
         return (s ?? "").TrimEnd(' ');
      }

      public static string LTrim( string s )
      {
         return (s ?? "").TrimStart(' ');
      }

      public static int Len( string s )
      {
         return (s ?? "").Length;
      }

      // 1-based; a length of -1 takes the rest.
      public static string Substring( string s, int start, int length )
      {
         s = s ?? "";
         if ( start < 1 || start > s.Length )
            return "";
         int count = length < 0 ? s.Length - start + 1 : Math.Min(length, s.Length - start + 1);
         return s.Substring(start - 1, count);
      }

      // 1-based position of what in s from start, 0 when absent.
      public static int StringSearch( string s, string what, int start )
      {
         if ( string.IsNullOrEmpty(s) || string.IsNullOrEmpty(what) || start > s.Length )
            return 0;
         return s.IndexOf(what, Math.Max(start, 1) - 1, StringComparison.Ordinal) + 1;
      }

      public static string StringReplace( string s, string what, string with )
      {
         return string.IsNullOrEmpty(what) ? s ?? "" : (s ?? "").Replace(what, with ?? "");
      }

      // Fills %1..%9 with the arguments.
      public static string Format( string format, params string[] args )
      {
         string result = format ?? "";
         for ( int i = 9; i >= 1; i-- )
            result = result.Replace("%" + i, i <= args.Length ? args[i - 1] : "");
         return result;
      }

      // A number right-aligned in length characters with decimals places; asterisks when it does not fit.
      public static string Str( decimal value, int length, int decimals )
      {
         string text = Math.Round(value, decimals, MidpointRounding.AwayFromZero).ToString("F" + decimals, CultureInfo.InvariantCulture);
         if ( text.Length > length && text.StartsWith("0.") )
            text = text.Substring(1);
         return text.Length > length ? new string('*', length) : text.PadLeft(length);
      }

      public static string LTrimStr( decimal value, int length, int decimals )
      {
         return Str(value, length, decimals).TrimStart(' ');
      }

      public static string BoolToStr( bool value )
      {
         return value ? "true" : "false";
      }

      public static string NewLine( )
      {
         return "\r\n";
      }

      public static Guid StrToGuid( string s )
      {
         Guid guid;
         return Guid.TryParse(s, out guid) ? guid : Guid.Empty;
      }
   }

   public static class NumberUtil
   {
      public static decimal Val( string s, string decimalPoint )
      {
         s = (s ?? "").Trim();
         if ( decimalPoint != "." )
            s = s.Replace(decimalPoint, ".");
         int end = 0;
         while ( end < s.Length && (char.IsDigit(s[end]) || s[end] == '.' || (end == 0 && (s[0] == '-' || s[0] == '+'))) )
            end++;
         decimal value;
         return decimal.TryParse(s.Substring(0, end), NumberStyles.Number, CultureInfo.InvariantCulture, out value) ? value : 0;
      }
   }

   public static class DateTimeUtil
   {
      public static DateTime Now( IGxContext context )
      {
         DateTime now = DateTime.Now;
         return now.AddTicks(-(now.Ticks % TimeSpan.TicksPerSecond));
      }

      public static DateTime Today( IGxContext context )
      {
         return DateTime.Today;
      }

      public static DateTime AddYr( DateTime date, int years )
      {
         return date == DateTime.MinValue ? date : date.AddYears(years);
      }
   }

   public static class GXUtil
   {
      public static void SaveToEventLog( string source, Exception e )
      {
         GXLog.Write(source + ": " + e);
      }
   }

   // The app's log: the file named by the LogFile setting (abordagens.log beside the app by default).
   public static class GXLog
   {
      static readonly object sync = new object();

      public static void Write( string text )
      {
         string file = GxContext.Setting("LogFile", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "abordagens.log"));
         lock ( sync )
            File.AppendAllText(file, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + text + Environment.NewLine);
      }
   }

   // An SDT: its gxTpr_ properties move to and from JSON under their names without the prefix.
   public abstract class GxUserType
   {
      public IGxContext context { get; set; }

      // A business component's state (mode, old and null values) stays out of its JSON.
      protected virtual bool IsState( string name )
      {
         return false;
      }

      public virtual JToken ToJToken( )
      {
         JObject json = new JObject();
         foreach ( PropertyInfo p in GetType().GetProperties() )
         {
            if ( p.Name.StartsWith("gxTpr_") && ! IsState(p.Name) && p.GetIndexParameters().Length == 0 )
               json[p.Name.Substring(6)] = ToJson(p.GetValue(this));
         }
         return json;
      }

      public virtual void FromJToken( JToken token )
      {
         JObject json = token as JObject;
         if ( json == null )
            return;
         foreach ( PropertyInfo p in GetType().GetProperties() )
         {
            if ( ! p.Name.StartsWith("gxTpr_") || IsState(p.Name) || ! p.CanWrite )
               continue;
            JToken value = json.GetValue(p.Name.Substring(6), StringComparison.OrdinalIgnoreCase);
            if ( value != null )
               p.SetValue(this, FromJson(value, p.PropertyType, p.GetValue(this)));
         }
      }

      internal static JToken ToJson( object value )
      {
         if ( value is GxUserType )
            return ((GxUserType)value).ToJToken();
         if ( value is IGxCollection )
            return ((IGxCollection)value).ToJArray();
         if ( value is DateTime )
         {
            DateTime date = (DateTime)value;
            return date == DateTime.MinValue ? "0000-00-00T00:00:00" : date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
         }
         if ( value is Guid )
            return value.ToString();
         return value == null ? JValue.CreateNull() : new JValue(value);
      }

      internal static object FromJson( JToken value, Type type, object current )
      {
         if ( typeof(GxUserType).IsAssignableFrom(type) )
         {
            GxUserType sdt = (GxUserType)(current ?? Activator.CreateInstance(type));
            sdt.FromJToken(value);
            return sdt;
         }
         if ( typeof(IGxCollection).IsAssignableFrom(type) )
         {
            IGxCollection list = (IGxCollection)(current ?? Activator.CreateInstance(type));
            list.FromJArray(value as JArray);
            return list;
         }
         if ( type == typeof(DateTime) )
         {
            DateTime date;
            string text = value.Type == JTokenType.Date ? ((DateTime)value).ToString("s") : (string)value ?? "";
            return text.StartsWith("0000") || ! DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? DateTime.MinValue : date;
         }
         if ( type == typeof(Guid) )
            return StringUtil.StrToGuid((string)value);
         if ( type == typeof(string) )
            return value.Type == JTokenType.Null ? "" : value.ToString();
         if ( type == typeof(bool) && value.Type == JTokenType.String )
            return StringUtil.StrCmp((string)value, "true") == 0;
         return value.Type == JTokenType.Null || (value.Type == JTokenType.String && (string)value == "") ? Activator.CreateInstance(type) : value.ToObject(type);
      }

      public string ToJSonString( bool includeState )
      {
         return ToJSonString(includeState, true);
      }

      public string ToJSonString( bool includeState, bool includeNonInitialized )
      {
         return ToJToken().ToString(Newtonsoft.Json.Formatting.None);
      }

      public bool FromJSonString( string json )
      {
         return FromJSonString(json, null);
      }

      public bool FromJSonString( string json, GXBaseCollection<SdtMessages_Message> messages )
      {
         try
         {
            FromJToken(JToken.Parse(json));
            return true;
         }
         catch ( Exception e )
         {
            messages?.Add(new SdtMessages_Message { gxTpr_Id = "FromJsonError", gxTpr_Type = 1, gxTpr_Description = e.Message }, 0);
            return false;
         }
      }
   }

   public interface IGxCollection
   {
      JArray ToJArray( );
      void FromJArray( JArray array );
   }

   // A 1-based list of SDTs; Add(item, 0) appends.
   public class GXBaseCollection<T> : List<T>, IGxCollection where T : GxUserType, new()
   {
      public GXBaseCollection( )
      {
      }

      public GXBaseCollection( IGxContext context, string type, string nameSpace )
      {
      }

      public object Item( int index )
      {
         return this[index - 1];
      }

      public void Add( T item, int index )
      {
         if ( index < 1 || index > Count )
            Add(item);
         else
            Insert(index - 1, item);
      }

      public JArray ToJArray( )
      {
         return new JArray(this.Select(item => item.ToJToken()));
      }

      public void FromJArray( JArray array )
      {
         Clear();
         if ( array == null )
            return;
         foreach ( JToken token in array )
         {
            T item = new T();
            item.FromJToken(token);
            Add(item);
         }
      }

      public string ToJSonString( bool includeState )
      {
         return Count == 0 ? "" : ToJArray().ToString(Newtonsoft.Json.Formatting.None);
      }

      public bool FromJSonString( string json )
      {
         return FromJSonString(json, null);
      }

      public bool FromJSonString( string json, GXBaseCollection<SdtMessages_Message> messages )
      {
         Clear();
         if ( string.IsNullOrWhiteSpace(json) )
            return true;
         try
         {
            FromJArray(JToken.Parse(json) as JArray);
            return true;
         }
         catch ( Exception e )
         {
            messages?.Add(new SdtMessages_Message { gxTpr_Id = "FromJsonError", gxTpr_Type = 1, gxTpr_Description = e.Message }, 0);
            return false;
         }
      }
   }

   public class SdtMessages_Message : GxUserType
   {
      public SdtMessages_Message( )
      {
      }

      public SdtMessages_Message( IGxContext context )
      {
         this.context = context;
      }

      public string gxTpr_Id { get; set; } = "";
      public short gxTpr_Type { get; set; }
      public string gxTpr_Description { get; set; } = "";
   }

   // The messages of a context or a business component: id, text and type (0 information, 1 error).
   public class msglist
   {
      readonly List<SdtMessages_Message> items = new List<SdtMessages_Message>();

      public void addItem( string text )
      {
         addItem(text, "", 0, "");
      }

      public void addItem( string text, int type, string att )
      {
         addItem(text, "", type, att);
      }

      public void addItem( string text, string id, int type, string att )
      {
         items.Add(new SdtMessages_Message { gxTpr_Id = id, gxTpr_Type = (short)type, gxTpr_Description = text });
      }

      public void addItem( string text, string id, int type, string att, bool gxOnlyInServer )
      {
         addItem(text, id, type, att);
      }

      public string getItemValue( int index )
      {
         return index >= 1 && index <= items.Count ? items[index - 1].gxTpr_Id : "";
      }

      public void removeAllItems( )
      {
         items.Clear();
      }

      public GXBaseCollection<SdtMessages_Message> ToMessages( )
      {
         GXBaseCollection<SdtMessages_Message> messages = new GXBaseCollection<SdtMessages_Message>();
         messages.AddRange(items);
         return messages;
      }
   }

   public interface IGxSilentTrn
   {
      IGxContext context { get; set; }
      bool IsMain { get; set; }
      void initialize( );
      void cleanup( );
      void LoadKey( object[] key );
      void Load( );
      void Save( );
      bool Insert( );
      bool Update( );
      bool InsertOrUpdate( );
      void Check( );
      int Errors( );
      msglist GetMessages( );
      string GetMode( );
      void SetMode( string mode );
      void GetInsDefault( );
      void SetSDT( GxSilentTrnSdt sdt, short sdtToBc );
   }

   // The SDT of a business component: its operations run through its transaction (trn).
   public abstract class GxSilentTrnSdt : GxUserType
   {
      readonly IGxSilentTrn transaction;

      // The transaction starts with the SDT and gives it its initial values (a new context when none).
      protected GxSilentTrnSdt( IGxContext context )
      {
         this.context = context ?? new GxContext();
         transaction = CreateTransaction();
         transaction.initialize();
         transaction.SetSDT(this, 1);
      }

      public abstract string gxTpr_Mode { get; set; }

      protected abstract IGxSilentTrn CreateTransaction( );

      protected override bool IsState( string name )
      {
         return name == "gxTpr_Mode" || name.EndsWith("_Z") || name.EndsWith("_N");
      }

      public IGxSilentTrn trn
      {
         get { return transaction; }
      }

      public IGxSilentTrn getTransaction( )
      {
         return transaction;
      }

      protected void LoadKey( params object[] key )
      {
         getTransaction().LoadKey(key);
      }

      public void Save( )
      {
         getTransaction().Save();
      }

      public bool Insert( )
      {
         return getTransaction().Insert();
      }

      public bool Update( )
      {
         return getTransaction().Update();
      }

      public bool InsertOrUpdate( )
      {
         return getTransaction().InsertOrUpdate();
      }

      public void Check( )
      {
         getTransaction().Check();
      }

      public void Delete( )
      {
         gxTpr_Mode = "DLT";
         getTransaction().Save();
      }

      public bool Success( )
      {
         return getTransaction().Errors() == 0;
      }

      public GXBaseCollection<SdtMessages_Message> GetMessages( )
      {
         return getTransaction().GetMessages().ToMessages();
      }

      // Takes the values of sdt, leaving out the mode and the old (_Z) and null (_N) values.
      public void UpdateDirties( GxSilentTrnSdt sdt )
      {
         foreach ( PropertyInfo p in GetType().GetProperties() )
         {
            if ( p.Name.StartsWith("gxTpr_") && p.CanWrite && ! IsState(p.Name) )
               p.SetValue(this, p.GetValue(sdt));
         }
      }
   }

   public class GxContentInfo
   {
   }

   public interface IGxRestItem
   {
      JToken ToJToken( );
      void FromJToken( JToken token );
   }

   // The REST form of an SDT: the SDT itself, written and read as JSON.
   public abstract class GxGenericCollectionItem<T> : IGxRestItem where T : GxUserType, new()
   {
      protected GxGenericCollectionItem( )
      {
         sdt = new T();
      }

      protected GxGenericCollectionItem( T psdt )
      {
         sdt = psdt;
      }

      public T sdt { get; set; }

      public virtual JToken ToJToken( )
      {
         return sdt.ToJToken();
      }

      public virtual void FromJToken( JToken token )
      {
         sdt.FromJToken(token);
      }
   }
}
