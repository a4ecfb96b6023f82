using System;
using System.Security.Cryptography;
using System.Text;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json.Linq;
namespace GeneXus.Programs {
   public class SdtPerda : GxSilentTrnSdt
   {
      public SdtPerda( ) : base(null)
      {
      }

      public SdtPerda( IGxContext context ) : base(context)
      {
         trn.SetMode("INS");
      }

      protected override IGxSilentTrn CreateTransaction( )
      {
         return new perda_bc(context);
      }

      public void Load( Guid AV123PerdaGuid )
      {
         LoadKey(AV123PerdaGuid);
      }

      public override string gxTpr_Mode { get; set; } = "";
      public Guid gxTpr_Perdaguid { get; set; }
      public string gxTpr_Contatoscod { get; set; } = "";
      public DateTime gxTpr_Perdadata { get; set; } = DateTime.MinValue;
      public string gxTpr_Perdamotivo { get; set; } = "";
      public Guid gxTpr_Perdaguid_Z { get; set; }
      public string gxTpr_Contatoscod_Z { get; set; } = "";
      public DateTime gxTpr_Perdadata_Z { get; set; } = DateTime.MinValue;
      public string gxTpr_Perdamotivo_Z { get; set; } = "";
   }

   public class SdtPerda_RESTInterface : GxGenericCollectionItem<SdtPerda>
   {
      public SdtPerda_RESTInterface( ) : base()
      {
      }

      public SdtPerda_RESTInterface( SdtPerda psdt ) : base(psdt)
      {
      }

      // gx_md5_hash: the MD5 of the data as it was read; a PUT that brings another one is refused (409).
      public string Hash
      {
         get {
            if ( md5Hash == null )
            {
               md5Hash = BitConverter.ToString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(sdt.ToJSonString(false)))).Replace("-", "");
            }
            return md5Hash ;
         }

         set {
            md5Hash = value;
         }

      }

      public void CopyFrom( SdtPerda_RESTInterface entity )
      {
         sdt.UpdateDirties(entity.sdt);
      }

      public override JToken ToJToken( )
      {
         JToken json = base.ToJToken();
         json["gx_md5_hash"] = Hash;
         return json;
      }

      public override void FromJToken( JToken token )
      {
         base.FromJToken(token);
         md5Hash = (string)token["gx_md5_hash"];
      }

      private string md5Hash ;
   }

}
