using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class SdtsdtAbordagem : GxUserType
   {
      public SdtsdtAbordagem( )
      {
      }

      public SdtsdtAbordagem( IGxContext context )
      {
         this.context = context;
      }

      public string gxTpr_Contatoscod { get; set; } = "";
      public string gxTpr_Contatosnome { get; set; } = "";
      public string gxTpr_Loja { get; set; } = "";
      public DateTime gxTpr_Abordagemdata { get; set; } = DateTime.MinValue;
      public DateTime gxTpr_Abordagemdatahora { get; set; } = DateTime.MinValue;
      public string gxTpr_Tipoabordagem { get; set; } = "";
      public string gxTpr_Abordagemstatusabordagem { get; set; } = "";
      public string gxTpr_Abordagem { get; set; } = "";
      public string gxTpr_Abordagempessoa { get; set; } = "";
      public string gxTpr_Abordagemlocalizacao { get; set; } = "";
      public bool gxTpr_Abordagemcontprodutivo { get; set; }
      public short gxTpr_Dias { get; set; }
      public string gxTpr_Abordagemobjproxvis { get; set; } = "";
      public bool gxTpr_Abordagemofeconsorcio { get; set; }
      public bool gxTpr_Abordagemofeseguro { get; set; }
      public string gxTpr_Abordagemmesseguro { get; set; } = "";
      public string gxTpr_Abordagemnomeseg { get; set; } = "";
      public short gxTpr_Abordagemqtdepneus { get; set; }
   }

}
