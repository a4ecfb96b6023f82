// Stand-in for the GeneXus .NET runtime (GxClasses): the locations of the SOAP services, the cache,
// and the collections of simple values.
using System;
using System.Collections.Generic;
using GeneXus.Application;
using Newtonsoft.Json.Linq;

namespace GeneXus.Utils
{
   public static class SoapParm
   {
      public static GxLocation getlocation( IGxContext context, string name )
      {
         return context.GetLocation(name);
      }
   }

   // An in-process cache: values kept for the given minutes.
   public static class CacheAPI
   {
      public static GxCache Database { get; } = new GxCache();
   }

   public class GxCache
   {
      readonly Dictionary<string, Tuple<string, DateTime>> items = new Dictionary<string, Tuple<string, DateTime>>();

      public void Set( string key, string value, int minutes )
      {
         lock ( items )
            items[key] = Tuple.Create(value, DateTime.Now.AddMinutes(minutes));
      }
   }

   // A 1-based list of simple values (strings, numbers).
   public class GxSimpleCollection<T> : List<T>, IGxCollection
   {
      public object Item( int index )
      {
         return this[index - 1];
      }

      public JArray ToJArray( )
      {
         return JArray.FromObject(this);
      }

      public void FromJArray( JArray array )
      {
         Clear();
         if ( array != null )
            AddRange(array.ToObject<List<T>>());
      }
   }
}
