using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class SdtContatos : GxSilentTrnSdt
   {
      public SdtContatos( ) : base(null)
      {
      }

      public SdtContatos( IGxContext context ) : base(context)
      {
      }

      protected override IGxSilentTrn CreateTransaction( )
      {
         return new contatos_bc(context);
      }

      public void Load( string AV4ContatosCod )
      {
         LoadKey(AV4ContatosCod);
      }

      public override string gxTpr_Mode { get; set; } = "";
      public double gxTpr_Contatosdistancian { get; set; }
      public string gxTpr_Contatosdistanciam { get; set; } = "";
      public string gxTpr_Contatosendcompleto { get; set; } = "";
      public string gxTpr_Contatosloja { get; set; } = "";
      public string gxTpr_Contatosnome { get; set; } = "";
      public string gxTpr_Contatosddd1 { get; set; } = "";
      public string gxTpr_Contatostelefone1 { get; set; } = "";
      public string gxTpr_Contatostelefone2 { get; set; } = "";
      public string gxTpr_Contatosddd2 { get; set; } = "";
      public string gxTpr_Contatosfone2 { get; set; } = "";
      public string gxTpr_Contatoslocalizacao { get; set; } = "";
      public string gxTpr_Contatosendereco { get; set; } = "";
      public string gxTpr_Contatosendnum { get; set; } = "";
      public string gxTpr_Contatoscomplemento { get; set; } = "";
      public string gxTpr_Contatosemail { get; set; } = "";
      public string gxTpr_Contatoscpfcnpj { get; set; } = "";
      public string gxTpr_Contatoscep { get; set; } = "";
      public string gxTpr_Contatoscidade { get; set; } = "";
      public string gxTpr_Contatosuf { get; set; } = "";
      public string gxTpr_Contatostipo { get; set; } = "";
      public string gxTpr_Contatostipocli { get; set; } = "";
      public string gxTpr_Contatosdistancia { get; set; } = "";
      public string gxTpr_Contatoscodclipri { get; set; } = "";
      public bool gxTpr_Contatosvizinhanca { get; set; }
      public string gxTpr_Contatoscodusu { get; set; } = "";
      public short gxTpr_Contatosstatus { get; set; }
      public DateTime gxTpr_Contatosultagenda { get; set; } = DateTime.MinValue;
      public DateTime gxTpr_Contatosdtaultatu { get; set; } = DateTime.MinValue;
      public string gxTpr_Contatoscod { get; set; } = "";
      public string gxTpr_Contatoscod_Z { get; set; } = "";
      public string gxTpr_Contatosloja_Z { get; set; } = "";
      public string gxTpr_Contatosnome_Z { get; set; } = "";
      public string gxTpr_Contatosddd1_Z { get; set; } = "";
      public string gxTpr_Contatostelefone1_Z { get; set; } = "";
      public string gxTpr_Contatostelefone2_Z { get; set; } = "";
      public string gxTpr_Contatosddd2_Z { get; set; } = "";
      public string gxTpr_Contatosfone2_Z { get; set; } = "";
      public string gxTpr_Contatoslocalizacao_Z { get; set; } = "";
      public string gxTpr_Contatosendereco_Z { get; set; } = "";
      public string gxTpr_Contatosendnum_Z { get; set; } = "";
      public string gxTpr_Contatoscomplemento_Z { get; set; } = "";
      public string gxTpr_Contatosemail_Z { get; set; } = "";
      public string gxTpr_Contatoscpfcnpj_Z { get; set; } = "";
      public string gxTpr_Contatoscep_Z { get; set; } = "";
      public string gxTpr_Contatoscidade_Z { get; set; } = "";
      public string gxTpr_Contatosuf_Z { get; set; } = "";
      public string gxTpr_Contatostipo_Z { get; set; } = "";
      public double gxTpr_Contatosdistancian_Z { get; set; }
      public string gxTpr_Contatosdistanciam_Z { get; set; } = "";
      public string gxTpr_Contatostipocli_Z { get; set; } = "";
      public string gxTpr_Contatosdistancia_Z { get; set; } = "";
      public string gxTpr_Contatoscodclipri_Z { get; set; } = "";
      public DateTime gxTpr_Contatosdtaultatu_Z { get; set; } = DateTime.MinValue;
      public bool gxTpr_Contatosvizinhanca_Z { get; set; }
      public string gxTpr_Contatosendcompleto_Z { get; set; } = "";
      public string gxTpr_Contatoscodusu_Z { get; set; } = "";
      public short gxTpr_Contatosstatus_Z { get; set; }
      public DateTime gxTpr_Contatosultagenda_Z { get; set; } = DateTime.MinValue;
      public short gxTpr_Contatoscodclipri_N { get; set; }
      public short gxTpr_Contatosvizinhanca_N { get; set; }
   }

}
