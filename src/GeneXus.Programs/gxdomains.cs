using System;
using System.Collections;
using GeneXus.Application;
namespace GeneXus.Programs {
   public class gxdomainempresa
   {
      private static Hashtable domain = new Hashtable();

      static gxdomainempresa( )
      {
         domain[(short)1] = "E1 - Empresa 1";
         domain[(short)2] = "E2 - Empresa 2";
         domain[(short)3] = "E3 - Empresa 3";
      }

      public static string getDescription( IGxContext context, short key )
      {
         return (string)domain[key] ?? "";
      }
   }

   public class gxdomainaplicacao
   {
      private static Hashtable domain = new Hashtable();

      static gxdomainaplicacao( )
      {
         domain[(short)1] = "Abordagens";
      }

      public static string getDescription( IGxContext context, short key )
      {
         return (string)domain[key] ?? "";
      }
   }

   public class gxdomainmethod
   {
      private static Hashtable domain = new Hashtable();

      static gxdomainmethod( )
      {
         domain["GET"] = "GET";
         domain["POST"] = "POST";
         domain["PUT"] = "PUT";
         domain["DELETE"] = "DELETE";
      }

      public static string getDescription( IGxContext context, string key )
      {
         return (string)domain[key] ?? "";
      }
   }

}
