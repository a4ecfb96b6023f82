/*
 * Appends one key/value entry to a caller-supplied collection of SdtservicesProperties. execute
 * copies the arguments into fields, initialize creates a fresh property object, and executePrivate
 * fills that object and adds it to the collection. The collection is passed by ref, so the caller
 * ends up holding the same collection with the new entry in it. executeUdp starts from a new empty
 * collection instead, so it returns exactly one entry.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;

namespace GeneXus.Programs {
   public class headeradd : GXProcedure
   {
      public headeradd( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      public headeradd( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// The collection must not be null, because executePrivate calls Add on it directly.
      /// </summary>
      public void execute( string aP0_Key ,
                           string aP1_Value ,
                           ref GXBaseCollection<SdtservicesProperties> aP2_servicesPropertiesCollection )
      {
         this.AV10Key = aP0_Key;
         this.AV11Value = aP1_Value;
         this.AV9servicesPropertiesCollection = aP2_servicesPropertiesCollection;
         initialize();
         executePrivate();
         aP2_servicesPropertiesCollection=this.AV9servicesPropertiesCollection;
      }

      public GXBaseCollection<SdtservicesProperties> executeUdp( string aP0_Key ,
                                                                 string aP1_Value )
      {
         // Starting empty means the result holds only this pair; for example, executeUdp("Accept",
         // "application/json") returns a one-item collection.
         aP2_servicesPropertiesCollection = new GXBaseCollection<SdtservicesProperties>( context, "servicesProperties", "FenralixAppU8");
         execute(aP0_Key, aP1_Value, ref aP2_servicesPropertiesCollection);
         return AV9servicesPropertiesCollection ;
      }

      public void executeSubmit( string aP0_Key ,
                                 string aP1_Value ,
                                 ref GXBaseCollection<SdtservicesProperties> aP2_servicesPropertiesCollection )
      {
         headeradd objheaderadd;
         objheaderadd = new headeradd();
         objheaderadd.AV10Key = aP0_Key;
         objheaderadd.AV11Value = aP1_Value;
         objheaderadd.AV9servicesPropertiesCollection = aP2_servicesPropertiesCollection;
         objheaderadd.context.SetSubmitInitialConfig(context);
         objheaderadd.initialize();
         // The collection is modified later on a pool thread, not before this method returns.
         System.Threading.ThreadPool.QueueUserWorkItem( GXProcedure.PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objheaderadd);
         aP2_servicesPropertiesCollection=this.AV9servicesPropertiesCollection;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((headeradd)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("SyvaRia", e);
            throw;
         }
      }

      void executePrivate( )
      {
         AV8servicesProperties.gxTpr_Key = AV10Key;
         AV8servicesProperties.gxTpr_Value = AV11Value;
         // No check is made for an existing key, so two calls with the same key leave two entries.
         AV9servicesPropertiesCollection.Add(AV8servicesProperties, 0);
         // The field gets a new object so that later use of it cannot change the instance already
         // stored in the collection.
         AV8servicesProperties = new SdtservicesProperties(context);
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Connections are closed only when this instance created its own context.
         if ( IsMain )
         {
            context.CloseConnections() ;
         }
         base.exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         // This is the object executePrivate fills, so initialize has to run first.
         AV8servicesProperties = new SdtservicesProperties(context);
         context.Gx_err = 0;
      }

      private string AV10Key ;
      private string AV11Value ;
      private GXBaseCollection<SdtservicesProperties> aP2_servicesPropertiesCollection ;
      private GXBaseCollection<SdtservicesProperties> AV9servicesPropertiesCollection ;
      private SdtservicesProperties AV8servicesProperties ;
   }

}
