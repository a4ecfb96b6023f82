using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using NpgsqlTypes;
namespace GeneXus.Programs {
   public class perda_bc : GXHttpHandler, IGxSilentTrn
   {
      public perda_bc( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void GetInsDefault( )
      {
         RowToVars20( bcPerda) ;
         InitializeNonKey0K20( ) ;
         standaloneModal( ) ;
         VarsToRow20( bcPerda) ;
         Gx_mode = "INS";
      }

      protected void AfterTrn( )
      {
         if ( trnEnded == 1 )
         {
            trnEnded = 0;
            if ( IsIns( )  )
            {
               Z123PerdaGuid = A123PerdaGuid;
               SetMode("UPD");
            }
         }
      }

      protected void CONFIRM_0K0( )
      {
         if ( ! IsDlt( ) )
         {
            CheckExtendedTable0K20( ) ;
         }
      }

      protected void ZM0K20( short GX_JID )
      {
         if ( ( GX_JID == 2 ) || ( GX_JID == 0 ) )
         {
            Z4ContatosCod = A4ContatosCod;
            Z124PerdaData = A124PerdaData;
            Z125PerdaMotivo = A125PerdaMotivo;
         }
         if ( GX_JID == -2 )
         {
            Z123PerdaGuid = A123PerdaGuid;
            Z4ContatosCod = A4ContatosCod;
            Z124PerdaData = A124PerdaData;
            Z125PerdaMotivo = A125PerdaMotivo;
         }
      }

      protected void standaloneModal( )
      {
         if ( IsIns( ) && (DateTime.MinValue==A124PerdaData) )
         {
            A124PerdaData = DateTimeUtil.Today( context);
         }
      }

      protected void CheckExtendedTable0K20( )
      {
         standaloneModal( ) ;
         if ( String.IsNullOrEmpty(StringUtil.RTrim( A4ContatosCod)) )
         {
            GX_msglist.addItem("Informe o cliente", 1, "CONTATOSCOD");
            AnyError = 1;
         }
      }

      protected void GetKey0K20( )
      {
         /* Using cursor BC000K4 */
         pr_default.execute(2, new Object[] {A123PerdaGuid});
         if ( (pr_default.getStatus(2) != 101) )
         {
            RcdFound20 = 1;
         }
         else
         {
            RcdFound20 = 0;
         }
         pr_default.close(2);
      }

      protected void getByPrimaryKey( )
      {
         /* Using cursor BC000K3 */
         pr_default.execute(1, new Object[] {A123PerdaGuid});
         if ( (pr_default.getStatus(1) != 101) )
         {
            RcdFound20 = 1;
            A123PerdaGuid = BC000K3_A123PerdaGuid[0];
            A4ContatosCod = BC000K3_A4ContatosCod[0];
            A124PerdaData = BC000K3_A124PerdaData[0];
            A125PerdaMotivo = BC000K3_A125PerdaMotivo[0];
            ZM0K20( -2) ;
         }
         else
         {
            RcdFound20 = 0;
            InitializeNonKey0K20( ) ;
         }
         pr_default.close(1);
      }

      protected void CheckOptimisticConcurrency0K20( )
      {
         if ( ! IsIns( ) )
         {
            /* Using cursor BC000K2 */
            pr_default.execute(0, new Object[] {A123PerdaGuid});
            if ( (pr_default.getStatus(0) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"Perda"}), "RecordIsLocked", 1, "");
               AnyError = 1;
            }
            else if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z4ContatosCod, BC000K2_A4ContatosCod[0]) != 0 ) || ( Z124PerdaData != BC000K2_A124PerdaData[0] ) || ( StringUtil.StrCmp(Z125PerdaMotivo, BC000K2_A125PerdaMotivo[0]) != 0 ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   Object[]  {"Perda"}), "RecordWasChanged", 1, "");
               AnyError = 1;
            }
         }
      }

      protected void Insert0K20( )
      {
         CheckExtendedTable0K20( ) ;
         if ( AnyError == 0 )
         {
            ZM0K20( 0) ;
            /* Using cursor BC000K5 */
            pr_default.execute(3, new Object[] {A123PerdaGuid, A4ContatosCod, A124PerdaData, A125PerdaMotivo});
            pr_default.close(3);
            dsDefault.SmartCacheProvider.SetUpdated("Perda");
            if ( (pr_default.getStatus(3) == 1) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
               AnyError = 1;
            }
            else
            {
               GX_msglist.addItem(context.GetMessage( "GXM_sucadded", ""), "SuccessfullyAdded", 0, "", true);
            }
            EndLevel0K20( ) ;
         }
      }

      protected void Update0K20( )
      {
         CheckExtendedTable0K20( ) ;
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0K20( ) ;
            if ( AnyError == 0 )
            {
               /* Using cursor BC000K6 */
               pr_default.execute(4, new Object[] {A4ContatosCod, A124PerdaData, A125PerdaMotivo, A123PerdaGuid});
               pr_default.close(4);
               dsDefault.SmartCacheProvider.SetUpdated("Perda");
               getByPrimaryKey( ) ;
               GX_msglist.addItem(context.GetMessage( "GXM_sucupdated", ""), "SuccessfullyUpdated", 0, "", true);
            }
            EndLevel0K20( ) ;
         }
      }

      protected void delete( )
      {
         Gx_mode = "DLT";
         CheckOptimisticConcurrency0K20( ) ;
         if ( AnyError == 0 )
         {
            /* Using cursor BC000K7 */
            pr_default.execute(5, new Object[] {A123PerdaGuid});
            pr_default.close(5);
            dsDefault.SmartCacheProvider.SetUpdated("Perda");
            GX_msglist.addItem(context.GetMessage( "GXM_sucdeleted", ""), "SuccessfullyDeleted", 0, "", true);
         }
         EndLevel0K20( ) ;
      }

      protected void EndLevel0K20( )
      {
         if ( ! IsIns( ) )
         {
            pr_default.close(0);
         }
         if ( AnyError == 0 )
         {
            trnEnded = 1;
         }
      }

      protected void InitializeNonKey0K20( )
      {
         A4ContatosCod = "";
         A124PerdaData = DateTime.MinValue;
         A125PerdaMotivo = "";
         Z4ContatosCod = "";
         Z124PerdaData = DateTime.MinValue;
         Z125PerdaMotivo = "";
      }

      protected bool IsIns( )
      {
         return ((StringUtil.StrCmp(Gx_mode, "INS")==0) ? true : false) ;
      }

      protected bool IsDlt( )
      {
         return ((StringUtil.StrCmp(Gx_mode, "DLT")==0) ? true : false) ;
      }

      protected bool IsUpd( )
      {
         return ((StringUtil.StrCmp(Gx_mode, "UPD")==0) ? true : false) ;
      }

      public void VarsToRow20( SdtPerda obj20 )
      {
         obj20.gxTpr_Mode = Gx_mode;
         obj20.gxTpr_Perdaguid = A123PerdaGuid;
         obj20.gxTpr_Contatoscod = A4ContatosCod;
         obj20.gxTpr_Perdadata = A124PerdaData;
         obj20.gxTpr_Perdamotivo = A125PerdaMotivo;
         obj20.gxTpr_Perdaguid_Z = Z123PerdaGuid;
         obj20.gxTpr_Contatoscod_Z = Z4ContatosCod;
         obj20.gxTpr_Perdadata_Z = Z124PerdaData;
         obj20.gxTpr_Perdamotivo_Z = Z125PerdaMotivo;
      }

      public void RowToVars20( SdtPerda obj20 )
      {
         Gx_mode = obj20.gxTpr_Mode;
         A123PerdaGuid = obj20.gxTpr_Perdaguid;
         A4ContatosCod = obj20.gxTpr_Contatoscod;
         A124PerdaData = obj20.gxTpr_Perdadata;
         A125PerdaMotivo = obj20.gxTpr_Perdamotivo;
         Z123PerdaGuid = obj20.gxTpr_Perdaguid_Z;
         Z4ContatosCod = obj20.gxTpr_Contatoscod_Z;
         Z124PerdaData = obj20.gxTpr_Perdadata_Z;
         Z125PerdaMotivo = obj20.gxTpr_Perdamotivo_Z;
      }

      public void LoadKey( Object[] obj )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         A123PerdaGuid = (Guid)getParm(obj,0);
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         getByPrimaryKey( ) ;
         if ( RcdFound20 == 0 )
         {
            Gx_mode = "INS";
            Z123PerdaGuid = A123PerdaGuid;
            GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         else
         {
            Gx_mode = "UPD";
         }
         VarsToRow20( bcPerda) ;
         context.GX_msglist = BackMsgLst;
      }

      public void Load( )
      {
         RowToVars20( bcPerda) ;
         LoadKey( new Object[] {A123PerdaGuid}) ;
      }

      protected void SaveImpl( )
      {
         GetKey0K20( ) ;
         if ( IsIns( )  )
         {
            Insert0K20( ) ;
         }
         else
         {
            if ( RcdFound20 == 1 )
            {
               if ( A123PerdaGuid != Z123PerdaGuid )
               {
                  A123PerdaGuid = Z123PerdaGuid;
                  GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
                  AnyError = 1;
               }
               else if ( IsDlt( ) )
               {
                  delete( ) ;
               }
               else
               {
                  Gx_mode = "UPD";
                  Update0K20( ) ;
               }
            }
            else
            {
               if ( IsDlt( ) )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
                  AnyError = 1;
               }
               else if ( IsUpd( ) && ( A123PerdaGuid == Z123PerdaGuid ) )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                  AnyError = 1;
               }
               else if ( IsUpd( ) )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
                  AnyError = 1;
               }
               else
               {
                  Gx_mode = "INS";
                  Insert0K20( ) ;
               }
            }
         }
         AfterTrn( ) ;
      }

      public void Save( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         RowToVars20( bcPerda) ;
         SaveImpl( ) ;
         VarsToRow20( bcPerda) ;
         context.GX_msglist = BackMsgLst;
      }

      public bool Insert( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         RowToVars20( bcPerda) ;
         Gx_mode = "INS";
         Insert0K20( ) ;
         AfterTrn( ) ;
         VarsToRow20( bcPerda) ;
         context.GX_msglist = BackMsgLst;
         return (AnyError==0) ;
      }

      protected void UpdateImpl( )
      {
         if ( IsUpd( ) )
         {
            SaveImpl( ) ;
         }
         else
         {
            SdtPerda auxBC = new SdtPerda(context) ;
            IGxSilentTrn auxTrn = auxBC.getTransaction() ;
            auxBC.Load(A123PerdaGuid);
            if ( auxTrn.Errors() == 0 )
            {
               auxBC.UpdateDirties(bcPerda);
               auxBC.Save();
            }
            LclMsgLst = auxTrn.GetMessages();
            AnyError = (short)(auxTrn.Errors());
            context.GX_msglist = LclMsgLst;
            if ( (0==auxTrn.Errors()) )
            {
               Gx_mode = auxTrn.GetMode();
               AfterTrn( ) ;
            }
         }
      }

      public bool Update( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         RowToVars20( bcPerda) ;
         UpdateImpl( ) ;
         VarsToRow20( bcPerda) ;
         context.GX_msglist = BackMsgLst;
         return (AnyError==0) ;
      }

      public bool InsertOrUpdate( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         RowToVars20( bcPerda) ;
         Gx_mode = "INS";
         Insert0K20( ) ;
         if ( AnyError == 1 )
         {
            if ( StringUtil.StrCmp(context.GX_msglist.getItemValue(1), "DuplicatePrimaryKey") == 0 )
            {
               AnyError = 0;
               context.GX_msglist.removeAllItems();
               UpdateImpl( ) ;
            }
         }
         else
         {
            AfterTrn( ) ;
         }
         VarsToRow20( bcPerda) ;
         context.GX_msglist = BackMsgLst;
         return (AnyError==0) ;
      }

      public void Check( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         RowToVars20( bcPerda) ;
         GetKey0K20( ) ;
         if ( RcdFound20 == 1 )
         {
            if ( IsIns( ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
               AnyError = 1;
            }
            else if ( A123PerdaGuid != Z123PerdaGuid )
            {
               A123PerdaGuid = Z123PerdaGuid;
               GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
               AnyError = 1;
            }
            else
            {
               if ( ! IsDlt( ) )
               {
                  Gx_mode = "UPD";
               }
               CONFIRM_0K0( ) ;
            }
         }
         else
         {
            if ( IsUpd( ) && ( A123PerdaGuid == Z123PerdaGuid ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
               AnyError = 1;
            }
            else
            {
               Gx_mode = "INS";
               CONFIRM_0K0( ) ;
            }
         }
         context.RollbackDataStores("perda_bc",pr_default);
         VarsToRow20( bcPerda) ;
         context.GX_msglist = BackMsgLst;
      }

      public int Errors( )
      {
         if ( AnyError == 0 )
         {
            return (0) ;
         }
         return (1) ;
      }

      public msglist GetMessages( )
      {
         return LclMsgLst ;
      }

      public string GetMode( )
      {
         Gx_mode = bcPerda.gxTpr_Mode;
         return Gx_mode ;
      }

      public void SetMode( string lMode )
      {
         Gx_mode = lMode;
         bcPerda.gxTpr_Mode = Gx_mode;
      }

      public void SetSDT( GxSilentTrnSdt sdt ,
                          short sdtToBc )
      {
         if ( sdt != bcPerda )
         {
            bcPerda = (SdtPerda)(sdt);
            if ( sdtToBc == 1 )
            {
               VarsToRow20( bcPerda) ;
            }
            else
            {
               RowToVars20( bcPerda) ;
            }
         }
      }

      public override void cleanup( )
      {
         pr_default.close(1);
         if ( IsMain )
         {
            context.CloseConnections();
         }
      }

      public override void initialize( )
      {
         Gx_mode = "" ;
         Z4ContatosCod = "" ;
         A4ContatosCod = "" ;
         Z125PerdaMotivo = "" ;
         A125PerdaMotivo = "" ;
         BC000K2_A123PerdaGuid = new Guid[] {Guid.Empty} ;
         BC000K2_A4ContatosCod = new string[] {""} ;
         BC000K2_A124PerdaData = new DateTime[] {DateTime.MinValue} ;
         BC000K2_A125PerdaMotivo = new string[] {""} ;
         BC000K3_A123PerdaGuid = new Guid[] {Guid.Empty} ;
         BC000K3_A4ContatosCod = new string[] {""} ;
         BC000K3_A124PerdaData = new DateTime[] {DateTime.MinValue} ;
         BC000K3_A125PerdaMotivo = new string[] {""} ;
         BC000K4_A123PerdaGuid = new Guid[] {Guid.Empty} ;
         BackMsgLst = new msglist();
         LclMsgLst = new msglist();
         pr_default = new DataStoreProvider(context, new perda_bc__default(),
            new Object[][] {
                new Object[] {
               BC000K2_A123PerdaGuid, BC000K2_A4ContatosCod, BC000K2_A124PerdaData, BC000K2_A125PerdaMotivo
               }
               , new Object[] {
               BC000K3_A123PerdaGuid, BC000K3_A4ContatosCod, BC000K3_A124PerdaData, BC000K3_A125PerdaMotivo
               }
               , new Object[] {
               BC000K4_A123PerdaGuid
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
            }
         );
      }

      private short AnyError ;
      private short RcdFound20 ;
      private int trnEnded ;
      private string Gx_mode ;
      private string Z4ContatosCod ;
      private string A4ContatosCod ;
      private string Z125PerdaMotivo ;
      private string A125PerdaMotivo ;
      private DateTime Z124PerdaData ;
      private DateTime A124PerdaData ;
      private Guid Z123PerdaGuid ;
      private Guid A123PerdaGuid ;
      private SdtPerda bcPerda ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private Guid[] BC000K2_A123PerdaGuid ;
      private string[] BC000K2_A4ContatosCod ;
      private DateTime[] BC000K2_A124PerdaData ;
      private string[] BC000K2_A125PerdaMotivo ;
      private Guid[] BC000K3_A123PerdaGuid ;
      private string[] BC000K3_A4ContatosCod ;
      private DateTime[] BC000K3_A124PerdaData ;
      private string[] BC000K3_A125PerdaMotivo ;
      private Guid[] BC000K4_A123PerdaGuid ;
      private msglist BackMsgLst ;
      private msglist LclMsgLst ;
   }

   public class perda_bc__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new ForEachCursor(def[2])
         ,new UpdateCursor(def[3])
         ,new UpdateCursor(def[4])
         ,new UpdateCursor(def[5])
       };
      }

      private static CursorDef[] def ;

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmBC000K2 ;
            prmBC000K2 = new Object[] {
            new Object[] {"PerdaGuid",NpgsqlDbType.Uuid,4,0}
            } ;
            Object[] prmBC000K5 ;
            prmBC000K5 = new Object[] {
            new Object[] {"PerdaGuid",NpgsqlDbType.Uuid,4,0} ,
            new Object[] {"ContatosCod",NpgsqlDbType.Varchar,10,0} ,
            new Object[] {"PerdaData",NpgsqlDbType.Date,8,0} ,
            new Object[] {"PerdaMotivo",NpgsqlDbType.Varchar,200,0}
            } ;
            Object[] prmBC000K6 ;
            prmBC000K6 = new Object[] {
            new Object[] {"ContatosCod",NpgsqlDbType.Varchar,10,0} ,
            new Object[] {"PerdaData",NpgsqlDbType.Date,8,0} ,
            new Object[] {"PerdaMotivo",NpgsqlDbType.Varchar,200,0} ,
            new Object[] {"PerdaGuid",NpgsqlDbType.Uuid,4,0}
            } ;
            def= new CursorDef[] {
                new CursorDef("BC000K2", "SELECT PerdaGuid, ContatosCod, PerdaData, PerdaMotivo FROM Perda WHERE PerdaGuid = :PerdaGuid  FOR UPDATE OF Perda", true, GxErrorMask.GX_NOMASK, false, this,prmBC000K2,1, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("BC000K3", "SELECT TM1.PerdaGuid, TM1.ContatosCod, TM1.PerdaData, TM1.PerdaMotivo FROM Perda TM1 WHERE TM1.PerdaGuid = :PerdaGuid ", true, GxErrorMask.GX_NOMASK, false, this,prmBC000K2,1, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("BC000K4", "SELECT PerdaGuid FROM Perda WHERE PerdaGuid = :PerdaGuid ", true, GxErrorMask.GX_NOMASK, false, this,prmBC000K2,1, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("BC000K5", "SAVEPOINT gxupdate;INSERT INTO Perda(PerdaGuid, ContatosCod, PerdaData, PerdaMotivo) VALUES(:PerdaGuid, :ContatosCod, :PerdaData, :PerdaMotivo);RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_ROLLBACKSAVEPOINT,prmBC000K5)
               ,new CursorDef("BC000K6", "SAVEPOINT gxupdate;UPDATE Perda SET ContatosCod=:ContatosCod, PerdaData=:PerdaData, PerdaMotivo=:PerdaMotivo  WHERE PerdaGuid = :PerdaGuid;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmBC000K6)
               ,new CursorDef("BC000K7", "SAVEPOINT gxupdate;DELETE FROM Perda  WHERE PerdaGuid = :PerdaGuid;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmBC000K2)
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
               case 1 :
                  ((Guid[]) buf[0])[0] = rslt.getGuid(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  ((DateTime[]) buf[2])[0] = rslt.getGXDate(3);
                  ((string[]) buf[3])[0] = rslt.getVarchar(4);
                  break;
               case 2 :
                  ((Guid[]) buf[0])[0] = rslt.getGuid(1);
                  break;
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               case 3 :
                  stmt.SetParameter(1, (Guid)parms[0]);
                  stmt.SetParameter(2, (string)parms[1]);
                  stmt.SetParameter(3, (DateTime)parms[2]);
                  stmt.SetParameter(4, (string)parms[3]);
                  break;
               case 4 :
                  stmt.SetParameter(1, (string)parms[0]);
                  stmt.SetParameter(2, (DateTime)parms[1]);
                  stmt.SetParameter(3, (string)parms[2]);
                  stmt.SetParameter(4, (Guid)parms[3]);
                  break;
               default :
                  stmt.SetParameter(1, (Guid)parms[0]);
                  break;
         }
      }

   }

}
