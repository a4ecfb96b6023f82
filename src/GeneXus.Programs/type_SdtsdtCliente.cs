using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class SdtsdtCliente : GxUserType
   {
      public SdtsdtCliente( )
      {
      }

      public SdtsdtCliente( IGxContext context )
      {
         this.context = context;
      }

      public string gxTpr_Codcli { get; set; } = "";
      public string gxTpr_Codcliviz { get; set; } = "";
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
      public string gxTpr_Distancia { get; set; } = "";
   }

}
