using System;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Xml.Linq;
using GeneXus.Application;
using GeneXus.Http.Client;
using GeneXus.Utils;
using Newtonsoft.Json.Linq;
namespace GeneXus.Programs.webservices {
   // The client of a branch's ERP web service (SOAP, Protheus-style .apw). usrlst posts
   // <USRLST><USUARIO/><SENHA/></USRLST> to BaseUrl + <name>.apw at the location that
   // SoapParm.getlocation(context, name) configures, and reads its USRLSTRESULT; a failed call sets
   // context.GetSoapErr/GetSoapErrMsg.
   public abstract class SdtMZUSRLST<T> where T : GxUserType
   {
      readonly IGxContext context;
      readonly string name;

      protected SdtMZUSRLST( IGxContext context, string name )
      {
         this.context = context;
         this.name = name;
      }

      public T usrlst( string aP0_USUARIO, string aP1_SENHA )
      {
         T result = (T)Activator.CreateInstance(typeof(T), context);
         GxLocation location = SoapParm.getlocation(context, name);
         GxHttpClient client = new GxHttpClient(context);
         client.Host = location.Host;
         client.Port = location.Port;
         client.BaseURL = location.BaseUrl;
         client.Secure = location.Secure;
         client.Timeout = location.Timeout;
         client.AddHeader("Content-Type", "text/xml;charset=UTF-8");
         client.AddHeader("SOAPAction", "USRLST");
         client.AddString("<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\"><soapenv:Body><USRLST><USUARIO>" + SecurityElement.Escape(aP0_USUARIO) + "</USUARIO><SENHA>" + SecurityElement.Escape(aP1_SENHA) + "</SENHA></USRLST></soapenv:Body></soapenv:Envelope>");
         context.SetSoapErr(0, "");
         try
         {
            client.Execute("POST", name + ".apw");
            if ( client.StatusCode != 200 )
               throw new Exception(client.ErrCode != 0 ? client.ErrDescription : client.StatusCode + " " + client.ReasonLine);
            XElement answer = XDocument.Parse(client.ToString()).Descendants().First(e => e.Name.LocalName == "USRLSTRESULT");
            result.FromJToken(ToJson(answer, typeof(T)));
         }
         catch ( Exception e )
         {
            context.SetSoapErr(1, e.Message);
         }
         return result;
      }

      // An element as the JSON of the type: an SDT's fields are its child elements (by name, any case),
      // a collection's items are all its child elements.
      static JToken ToJson( XElement element, Type type )
      {
         if ( typeof(IGxCollection).IsAssignableFrom(type) )
            return new JArray(element.Elements().Select(item => ToJson(item, type.GetGenericArguments()[0])));
         if ( ! typeof(GxUserType).IsAssignableFrom(type) )
            return element.Value;
         JObject json = new JObject();
         foreach ( PropertyInfo p in type.GetProperties() )
         {
            XElement field = element.Elements().FirstOrDefault(e => p.Name.StartsWith("gxTpr_") && string.Equals(e.Name.LocalName, p.Name.Substring(6), StringComparison.OrdinalIgnoreCase));
            if ( field != null )
               json[p.Name.Substring(6)] = ToJson(field, p.PropertyType);
         }
         return json;
      }
   }

   public class SdtMZ040101 : SdtMZUSRLST<SdtMZ0401STUSRS>
   {
      public SdtMZ040101( IGxContext context ) : base(context, "MZ040101")
      {
      }
   }

   public class SdtMZ0401STUSRS : SdtMZ01STUSRS
   {
      public SdtMZ0401STUSRS( IGxContext context ) : base(context)
      {
      }
   }

   public class SdtMZ040301 : SdtMZUSRLST<SdtMZ0403STUSRS>
   {
      public SdtMZ040301( IGxContext context ) : base(context, "MZ040301")
      {
      }
   }

   public class SdtMZ0403STUSRS : SdtMZ01STUSRS
   {
      public SdtMZ0403STUSRS( IGxContext context ) : base(context)
      {
      }
   }

   public class SdtMZ040401 : SdtMZUSRLST<SdtMZ0404STUSRS>
   {
      public SdtMZ040401( IGxContext context ) : base(context, "MZ040401")
      {
      }
   }

   public class SdtMZ0404STUSRS : SdtMZ01STUSRS
   {
      public SdtMZ0404STUSRS( IGxContext context ) : base(context)
      {
      }
   }

   public class SdtMZ090101 : SdtMZUSRLST<SdtMZ0901STUSRS>
   {
      public SdtMZ090101( IGxContext context ) : base(context, "MZ090101")
      {
      }
   }

   public class SdtMZ0901STUSRS : SdtMZ01STUSRS
   {
      public SdtMZ0901STUSRS( IGxContext context ) : base(context)
      {
      }
   }

   public class SdtMZ090401 : SdtMZUSRLST<SdtMZ0904STUSRS>
   {
      public SdtMZ090401( IGxContext context ) : base(context, "MZ090401")
      {
      }
   }

   public class SdtMZ0904STUSRS : SdtMZ01STUSRS
   {
      public SdtMZ0904STUSRS( IGxContext context ) : base(context)
      {
      }
   }

   public class SdtMZ090501 : SdtMZUSRLST<SdtMZ0905STUSRS>
   {
      public SdtMZ090501( IGxContext context ) : base(context, "MZ090501")
      {
      }
   }

   public class SdtMZ0905STUSRS : SdtMZ01STUSRS
   {
      public SdtMZ0905STUSRS( IGxContext context ) : base(context)
      {
      }
   }

   public class SdtMZ090601 : SdtMZUSRLST<SdtMZ0906STUSRS>
   {
      public SdtMZ090601( IGxContext context ) : base(context, "MZ090601")
      {
      }
   }

   public class SdtMZ0906STUSRS : SdtMZ01STUSRS
   {
      public SdtMZ0906STUSRS( IGxContext context ) : base(context)
      {
      }
   }

   public class SdtMZ200101 : SdtMZUSRLST<SdtMZ2001STUSRS>
   {
      public SdtMZ200101( IGxContext context ) : base(context, "MZ200101")
      {
      }
   }

   public class SdtMZ2001STUSRS : SdtMZ01STUSRS
   {
      public SdtMZ2001STUSRS( IGxContext context ) : base(context)
      {
      }
   }

}
