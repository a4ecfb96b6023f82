// Stand-in for the GeneXus .NET runtime's core modules (GeneXus.Core.genexus.*): the progress
// indicator and client information of a device (no device here: they keep their values), and the log.
using GeneXus.Application;
using GeneXus.Utils;

namespace GeneXus.Core.genexus.common.ui
{
   public class SdtProgress
   {
      public SdtProgress( IGxContext context )
      {
      }

      public short gxTpr_Type { get; set; }
      public string gxTpr_Title { get; set; } = "";
      public string gxTpr_Description { get; set; } = "";

      public void showwithtitle( string title )
      {
         gxTpr_Title = title;
      }

      public void showwithtitleanddescription( string title, string description )
      {
         gxTpr_Title = title;
         gxTpr_Description = description;
      }

      public void hide( )
      {
      }
   }
}

namespace GeneXus.Core.genexus.common
{
   public class SdtLog
   {
      public SdtLog( IGxContext context )
      {
      }

      public void write( string message )
      {
         GXLog.Write(message);
      }

      public void info( string message, string topic )
      {
         GXLog.Write("[" + topic + "] " + message);
      }
   }
}

namespace GeneXus.Core.genexus.client
{
   public class SdtClientInformation
   {
      public SdtClientInformation( IGxContext context )
      {
      }

      public string gxTpr_Appversionname { get; } = "";
   }
}
