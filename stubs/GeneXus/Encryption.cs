// Stand-in for the GeneXus .NET runtime (GxClasses): the keys of the web session cookie.
using System;
using GeneXus.Application;

namespace GeneXus.Encryption
{
   public static class Crypto
   {
      // A new random key, 32 hex digits.
      public static string GetEncryptionKey( )
      {
         return Guid.NewGuid().ToString("N").ToUpperInvariant();
      }

      // The site's key, from the ServerKey setting.
      public static string GetServerKey( )
      {
         return GxContext.Setting("ServerKey", "7E2E22D26FF2989E2444852A85E57867");
      }
   }
}
