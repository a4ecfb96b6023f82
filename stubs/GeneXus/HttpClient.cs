// Stand-in for the GeneXus .NET runtime (GxClasses): the HTTP client (completed with the ERP services).
namespace GeneXus.Http.Client
{
   public class GxHttpClient
   {
   }
}
