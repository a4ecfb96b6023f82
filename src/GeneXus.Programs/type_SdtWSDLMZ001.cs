using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   // The answer of the ERP's USRLST: the users with their agenda, clients, neighbours and last contacts.
   public class SdtWSDLMZ001STUSRS : GxUserType
   {
      public SdtWSDLMZ001STUSRS( )
      {
      }

      public SdtWSDLMZ001STUSRS( IGxContext context )
      {
         this.context = context;
      }

      public string gxTpr_Cret { get; set; } = "";
      public string gxTpr_Cmessage { get; set; } = "";
      public GXBaseCollection<SdtWSDLMZ001STUSR> gxTpr_Aregs { get; set; } = new GXBaseCollection<SdtWSDLMZ001STUSR>();
   }

   public class SdtWSDLMZ001STUSR : GxUserType
   {
      public SdtWSDLMZ001STUSR( )
      {
      }

      public SdtWSDLMZ001STUSR( IGxContext context )
      {
         this.context = context;
      }

      public string gxTpr_Usuario { get; set; } = "";
      public string gxTpr_Codigo { get; set; } = "";
      public string gxTpr_Userid { get; set; } = "";
      public GXBaseCollection<SdtWSDLMZ001STAGE> gxTpr_Aagenda { get; set; } = new GXBaseCollection<SdtWSDLMZ001STAGE>();
   }

   public class SdtWSDLMZ001STAGE : GxUserType
   {
      public SdtWSDLMZ001STAGE( )
      {
      }

      public SdtWSDLMZ001STAGE( IGxContext context )
      {
         this.context = context;
      }

      public string gxTpr_Datacontato { get; set; } = "";
      public GXBaseCollection<SdtWSDLMZ001STAGECLI> gxTpr_Aageclientes { get; set; } = new GXBaseCollection<SdtWSDLMZ001STAGECLI>();
   }

   public class SdtWSDLMZ001STAGECLI : GxUserType
   {
      public SdtWSDLMZ001STAGECLI( )
      {
      }

      public SdtWSDLMZ001STAGECLI( IGxContext context )
      {
         this.context = context;
      }

      public string gxTpr_Codcli { get; set; } = "";
      public string gxTpr_Loja { get; set; } = "";
      public string gxTpr_Datacontato { get; set; } = "";
      public string gxTpr_Objetivovisita { get; set; } = "";
      public string gxTpr_Cmessage { get; set; } = "";
      public GXBaseCollection<SdtWSDLMZ001STCLI> gxTpr_Aclientes { get; set; } = new GXBaseCollection<SdtWSDLMZ001STCLI>();
   }

   // The fields of a client, shared by STCLI and STCLIVIZ.
   public abstract class SdtWSDLMZ001Cliente : GxUserType
   {
      public string gxTpr_Codcli { get; set; } = "";
      public string gxTpr_Loja { get; set; } = "";
      public string gxTpr_Nome { get; set; } = "";
      public string gxTpr_Pessoa { get; set; } = "";
      public string gxTpr_Tipocli { get; set; } = "";
      public string gxTpr_Cgccpf { get; set; } = "";
      public string gxTpr_Ddd1 { get; set; } = "";
      public string gxTpr_Fone1 { get; set; } = "";
      public string gxTpr_Ddd2 { get; set; } = "";
      public string gxTpr_Fone2 { get; set; } = "";
      public string gxTpr_Email { get; set; } = "";
      public string gxTpr_Endereco { get; set; } = "";
      public string gxTpr_Numero { get; set; } = "";
      public string gxTpr_Complemento { get; set; } = "";
      public string gxTpr_Cep { get; set; } = "";
      public string gxTpr_Cidade { get; set; } = "";
      public string gxTpr_Uf { get; set; } = "";
      public string gxTpr_Localizacao { get; set; } = "";
   }

   public class SdtWSDLMZ001STCLI : SdtWSDLMZ001Cliente
   {
      public SdtWSDLMZ001STCLI( )
      {
      }

      public SdtWSDLMZ001STCLI( IGxContext context )
      {
         this.context = context;
      }

      public GXBaseCollection<SdtWSDLMZ001STUCON> gxTpr_Aultcon { get; set; } = new GXBaseCollection<SdtWSDLMZ001STUCON>();
      public GXBaseCollection<SdtWSDLMZ001STCLIVIZ> gxTpr_Acliviz { get; set; } = new GXBaseCollection<SdtWSDLMZ001STCLIVIZ>();
   }

   public class SdtWSDLMZ001STCLIVIZ : SdtWSDLMZ001Cliente
   {
      public SdtWSDLMZ001STCLIVIZ( )
      {
      }

      public SdtWSDLMZ001STCLIVIZ( IGxContext context )
      {
         this.context = context;
      }

      public string gxTpr_Codcliviz { get; set; } = "";
      public string gxTpr_Distancia { get; set; } = "";
   }

   public class SdtWSDLMZ001STUCON : GxUserType
   {
      public SdtWSDLMZ001STUCON( )
      {
      }

      public SdtWSDLMZ001STUCON( IGxContext context )
      {
         this.context = context;
      }

      public string gxTpr_Codcli { get; set; } = "";
      public string gxTpr_Loja { get; set; } = "";
      public string gxTpr_Datacontato { get; set; } = "";
      public string gxTpr_Abordagem { get; set; } = "";
      public string gxTpr_Pessoacontato { get; set; } = "";
      public string gxTpr_Cret { get; set; } = "";
   }

   // The same answer as the branches' web services give it (webservices.SdtMZ....STUSRS).
   public class SdtMZ01STUSRS : GxUserType
   {
      public SdtMZ01STUSRS( )
      {
      }

      public SdtMZ01STUSRS( IGxContext context )
      {
         this.context = context;
      }

      public string gxTpr_Cret { get; set; } = "";
      public string gxTpr_Cmessage { get; set; } = "";
      public GXBaseCollection<SdtMZ01STUSR> gxTpr_Aregs { get; set; } = new GXBaseCollection<SdtMZ01STUSR>();
   }

   public class SdtMZ01STUSR : SdtWSDLMZ001STUSR
   {
      public SdtMZ01STUSR( )
      {
      }

      public SdtMZ01STUSR( IGxContext context ) : base(context)
      {
      }
   }

}
