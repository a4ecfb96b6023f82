/*
 * Turns about thirty display options for a message notification into one JSON-style text and
 * returns it through aP31_Parms. execute and executeUdp copy each argument into a matching field,
 * call initialize, then executePrivate. executePrivate appends one "key":value entry for each
 * option that differs from its unset marker and groups related options into nested animation,
 * buttons, nonblock and desktop objects. Depending on the option, the unset marker is a blank
 * string, "nospecify", "N", "na" or zero. No data store is read, and cleanup closes connections
 * only when the instance created its own context.
 */
using System;
using System.Threading;
using GeneXus.Utils;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
namespace GeneXus.Programs.wwpbaseobjects {
   public class dvmessagenotification : GXProcedure
   {
      /// <summary>
      /// Standalone entry: it builds and owns a new context, so IsMain is true and cleanup closes
      /// its connections.
      /// </summary>
      public dvmessagenotification( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      /// <summary>
      /// Runs inside a caller's context; IsMain false leaves the caller's connections open at
      /// cleanup.
      /// </summary>
      public dvmessagenotification( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( string aP0_Title ,
                           string aP1_Text ,
                           string aP2_Type ,
                           string aP3_ControlSelector ,
                           short aP4_Width ,
                           short aP5_MinHeight ,
                           string aP6_StylingType ,
                           string aP7_ShadowVisible ,
                           decimal aP8_Opacity ,
                           string aP9_Hide ,
                           long aP10_HideDelayMilliseconds ,
                           string aP11_HideMouseReset ,
                           string aP12_TitleEscape ,
                           string aP13_TextEscape ,
                           string aP14_MessageCornerClass ,
                           string aP15_AnimationEffectIn ,
                           string aP16_AnimationEffectOut ,
                           short aP17_AnimateSpeed ,
                           string aP18_ButtonCloserEnable ,
                           string aP19_ButtonCloserHoverEnable ,
                           string aP20_ButtonStickerEnable ,
                           string aP21_ButtonStickerHoverEnable ,
                           string aP22_ButtonsShowOnNonBlock ,
                           string aP23_ButtonCloseLabel ,
                           string aP24_ButtonStickerLabel ,
                           string aP25_NonBlockEnable ,
                           decimal aP26_NonBlockOpacity ,
                           string aP27_DesktopNotificationEnable ,
                           string aP28_DesktopNotificationFallBackEnable ,
                           string aP29_DesktopNotificationIconUrl ,
                           string aP30_DesktopNotificationTag ,
                           out string aP31_Parms )
      {
         // Each argument is copied into its field as given; no checking happens here, and all
         // filtering by unset markers is done in executePrivate.
         this.AV36Title = aP0_Title;
         this.AV34Text = aP1_Text;
         this.AV38Type = aP2_Type;
         this.AV18ControlSelector = aP3_ControlSelector;
         this.AV39Width = aP4_Width;
         this.AV27MinHeight = aP5_MinHeight;
         this.AV33StylingType = aP6_StylingType;
         this.AV32ShadowVisible = aP7_ShadowVisible;
         this.AV30Opacity = aP8_Opacity;
         this.AV23Hide = aP9_Hide;
         this.AV24HideDelayMilliseconds = aP10_HideDelayMilliseconds;
         this.AV25HideMouseReset = aP11_HideMouseReset;
         this.AV37TitleEscape = aP12_TitleEscape;
         this.AV35TextEscape = aP13_TextEscape;
         this.AV26MessageCornerClass = aP14_MessageCornerClass;
         this.AV9AnimationEffectIn = aP15_AnimationEffectIn;
         this.AV10AnimationEffectOut = aP16_AnimationEffectOut;
         this.AV8AnimateSpeed = aP17_AnimateSpeed;
         this.AV12ButtonCloserEnable = aP18_ButtonCloserEnable;
         this.AV13ButtonCloserHoverEnable = aP19_ButtonCloserHoverEnable;
         this.AV15ButtonStickerEnable = aP20_ButtonStickerEnable;
         this.AV16ButtonStickerHoverEnable = aP21_ButtonStickerHoverEnable;
         this.AV14ButtonsShowOnNonBlock = aP22_ButtonsShowOnNonBlock;
         this.AV11ButtonCloseLabel = aP23_ButtonCloseLabel;
         this.AV17ButtonStickerLabel = aP24_ButtonStickerLabel;
         this.AV28NonBlockEnable = aP25_NonBlockEnable;
         this.AV29NonBlockOpacity = aP26_NonBlockOpacity;
         this.AV19DesktopNotificationEnable = aP27_DesktopNotificationEnable;
         this.AV20DesktopNotificationFallBackEnable = aP28_DesktopNotificationFallBackEnable;
         this.AV21DesktopNotificationIconUrl = aP29_DesktopNotificationIconUrl;
         this.AV22DesktopNotificationTag = aP30_DesktopNotificationTag;
         this.AV31Parms = "" ;
         // initialize only resets the error code, then executePrivate builds the text from the
         // fields set above.
         initialize();
         executePrivate();
         aP31_Parms=this.AV31Parms;
      }

      public string executeUdp( string aP0_Title ,
                                string aP1_Text ,
                                string aP2_Type ,
                                string aP3_ControlSelector ,
                                short aP4_Width ,
                                short aP5_MinHeight ,
                                string aP6_StylingType ,
                                string aP7_ShadowVisible ,
                                decimal aP8_Opacity ,
                                string aP9_Hide ,
                                long aP10_HideDelayMilliseconds ,
                                string aP11_HideMouseReset ,
                                string aP12_TitleEscape ,
                                string aP13_TextEscape ,
                                string aP14_MessageCornerClass ,
                                string aP15_AnimationEffectIn ,
                                string aP16_AnimationEffectOut ,
                                short aP17_AnimateSpeed ,
                                string aP18_ButtonCloserEnable ,
                                string aP19_ButtonCloserHoverEnable ,
                                string aP20_ButtonStickerEnable ,
                                string aP21_ButtonStickerHoverEnable ,
                                string aP22_ButtonsShowOnNonBlock ,
                                string aP23_ButtonCloseLabel ,
                                string aP24_ButtonStickerLabel ,
                                string aP25_NonBlockEnable ,
                                decimal aP26_NonBlockOpacity ,
                                string aP27_DesktopNotificationEnable ,
                                string aP28_DesktopNotificationFallBackEnable ,
                                string aP29_DesktopNotificationIconUrl ,
                                string aP30_DesktopNotificationTag )
      {
         // Repeats execute's steps instead of calling it, so any new parameter must be added here,
         // in execute and in executeSubmit alike.
         this.AV36Title = aP0_Title;
         this.AV34Text = aP1_Text;
         this.AV38Type = aP2_Type;
         this.AV18ControlSelector = aP3_ControlSelector;
         this.AV39Width = aP4_Width;
         this.AV27MinHeight = aP5_MinHeight;
         this.AV33StylingType = aP6_StylingType;
         this.AV32ShadowVisible = aP7_ShadowVisible;
         this.AV30Opacity = aP8_Opacity;
         this.AV23Hide = aP9_Hide;
         this.AV24HideDelayMilliseconds = aP10_HideDelayMilliseconds;
         this.AV25HideMouseReset = aP11_HideMouseReset;
         this.AV37TitleEscape = aP12_TitleEscape;
         this.AV35TextEscape = aP13_TextEscape;
         this.AV26MessageCornerClass = aP14_MessageCornerClass;
         this.AV9AnimationEffectIn = aP15_AnimationEffectIn;
         this.AV10AnimationEffectOut = aP16_AnimationEffectOut;
         this.AV8AnimateSpeed = aP17_AnimateSpeed;
         this.AV12ButtonCloserEnable = aP18_ButtonCloserEnable;
         this.AV13ButtonCloserHoverEnable = aP19_ButtonCloserHoverEnable;
         this.AV15ButtonStickerEnable = aP20_ButtonStickerEnable;
         this.AV16ButtonStickerHoverEnable = aP21_ButtonStickerHoverEnable;
         this.AV14ButtonsShowOnNonBlock = aP22_ButtonsShowOnNonBlock;
         this.AV11ButtonCloseLabel = aP23_ButtonCloseLabel;
         this.AV17ButtonStickerLabel = aP24_ButtonStickerLabel;
         this.AV28NonBlockEnable = aP25_NonBlockEnable;
         this.AV29NonBlockOpacity = aP26_NonBlockOpacity;
         this.AV19DesktopNotificationEnable = aP27_DesktopNotificationEnable;
         this.AV20DesktopNotificationFallBackEnable = aP28_DesktopNotificationFallBackEnable;
         this.AV21DesktopNotificationIconUrl = aP29_DesktopNotificationIconUrl;
         this.AV22DesktopNotificationTag = aP30_DesktopNotificationTag;
         this.AV31Parms = "" ;
         initialize();
         executePrivate();
         aP31_Parms=this.AV31Parms;
         // The built text is both stored in the out field and returned.
         return AV31Parms ;
      }

      public void executeSubmit( string aP0_Title ,
                                 string aP1_Text ,
                                 string aP2_Type ,
                                 string aP3_ControlSelector ,
                                 short aP4_Width ,
                                 short aP5_MinHeight ,
                                 string aP6_StylingType ,
                                 string aP7_ShadowVisible ,
                                 decimal aP8_Opacity ,
                                 string aP9_Hide ,
                                 long aP10_HideDelayMilliseconds ,
                                 string aP11_HideMouseReset ,
                                 string aP12_TitleEscape ,
                                 string aP13_TextEscape ,
                                 string aP14_MessageCornerClass ,
                                 string aP15_AnimationEffectIn ,
                                 string aP16_AnimationEffectOut ,
                                 short aP17_AnimateSpeed ,
                                 string aP18_ButtonCloserEnable ,
                                 string aP19_ButtonCloserHoverEnable ,
                                 string aP20_ButtonStickerEnable ,
                                 string aP21_ButtonStickerHoverEnable ,
                                 string aP22_ButtonsShowOnNonBlock ,
                                 string aP23_ButtonCloseLabel ,
                                 string aP24_ButtonStickerLabel ,
                                 string aP25_NonBlockEnable ,
                                 decimal aP26_NonBlockOpacity ,
                                 string aP27_DesktopNotificationEnable ,
                                 string aP28_DesktopNotificationFallBackEnable ,
                                 string aP29_DesktopNotificationIconUrl ,
                                 string aP30_DesktopNotificationTag ,
                                 out string aP31_Parms )
      {
         dvmessagenotification objdvmessagenotification;
         // A fresh instance with its own context takes the arguments, so the queued build never
         // touches this object's fields.
         objdvmessagenotification = new dvmessagenotification();
         objdvmessagenotification.AV36Title = aP0_Title;
         objdvmessagenotification.AV34Text = aP1_Text;
         objdvmessagenotification.AV38Type = aP2_Type;
         objdvmessagenotification.AV18ControlSelector = aP3_ControlSelector;
         objdvmessagenotification.AV39Width = aP4_Width;
         objdvmessagenotification.AV27MinHeight = aP5_MinHeight;
         objdvmessagenotification.AV33StylingType = aP6_StylingType;
         objdvmessagenotification.AV32ShadowVisible = aP7_ShadowVisible;
         objdvmessagenotification.AV30Opacity = aP8_Opacity;
         objdvmessagenotification.AV23Hide = aP9_Hide;
         objdvmessagenotification.AV24HideDelayMilliseconds = aP10_HideDelayMilliseconds;
         objdvmessagenotification.AV25HideMouseReset = aP11_HideMouseReset;
         objdvmessagenotification.AV37TitleEscape = aP12_TitleEscape;
         objdvmessagenotification.AV35TextEscape = aP13_TextEscape;
         objdvmessagenotification.AV26MessageCornerClass = aP14_MessageCornerClass;
         objdvmessagenotification.AV9AnimationEffectIn = aP15_AnimationEffectIn;
         objdvmessagenotification.AV10AnimationEffectOut = aP16_AnimationEffectOut;
         objdvmessagenotification.AV8AnimateSpeed = aP17_AnimateSpeed;
         objdvmessagenotification.AV12ButtonCloserEnable = aP18_ButtonCloserEnable;
         objdvmessagenotification.AV13ButtonCloserHoverEnable = aP19_ButtonCloserHoverEnable;
         objdvmessagenotification.AV15ButtonStickerEnable = aP20_ButtonStickerEnable;
         objdvmessagenotification.AV16ButtonStickerHoverEnable = aP21_ButtonStickerHoverEnable;
         objdvmessagenotification.AV14ButtonsShowOnNonBlock = aP22_ButtonsShowOnNonBlock;
         objdvmessagenotification.AV11ButtonCloseLabel = aP23_ButtonCloseLabel;
         objdvmessagenotification.AV17ButtonStickerLabel = aP24_ButtonStickerLabel;
         objdvmessagenotification.AV28NonBlockEnable = aP25_NonBlockEnable;
         objdvmessagenotification.AV29NonBlockOpacity = aP26_NonBlockOpacity;
         objdvmessagenotification.AV19DesktopNotificationEnable = aP27_DesktopNotificationEnable;
         objdvmessagenotification.AV20DesktopNotificationFallBackEnable = aP28_DesktopNotificationFallBackEnable;
         objdvmessagenotification.AV21DesktopNotificationIconUrl = aP29_DesktopNotificationIconUrl;
         objdvmessagenotification.AV22DesktopNotificationTag = aP30_DesktopNotificationTag;
         objdvmessagenotification.AV31Parms = "" ;
         // Copies the submit configuration from this context onto the new instance's context
         // before it runs.
         objdvmessagenotification.context.SetSubmitInitialConfig(context);
         objdvmessagenotification.initialize();
         // The build runs on a thread-pool thread; the callback is wrapped by PropagateCulture
         // before it is queued.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objdvmessagenotification);
         // Read from this instance, not the queued one, and set without waiting for the queued
         // build.
         aP31_Parms=this.AV31Parms;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((dvmessagenotification)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // Logged under a fixed source name, then thrown again on the worker thread.
            GXUtil.SaveToEventLog( "Upgrades for Test", e);
            throw e;
         }
      }

      private void executePrivate( )
      {
         // Every entry appended below ends with a comma, including the last one before a closing
         // brace; for example a title "Hi" and type "info" with all else unset give
         // {"title":"Hi","type":"info",}.
         AV31Parms = "{" ;
         // RTrim followed by IsNullOrEmpty treats null, empty and all-blank titles alike as unset,
         // so "   " adds nothing.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV36Title)) )
         {
            // Double quotes are removed rather than escaped, so a title of a"b becomes ab; the
            // result is then trimmed on both sides, and other characters pass through unchanged.
            AV31Parms = AV31Parms + "\"title\":\"" + StringUtil.Trim( StringUtil.StringReplace( AV36Title, "\"", "")) + "\"," ;
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV34Text)) )
         {
            // Same handling as the title: blank means unset, double quotes are removed, and the
            // text is trimmed.
            AV31Parms = AV31Parms + "\"text\":\"" + StringUtil.Trim( StringUtil.StringReplace( AV34Text, "\"", "")) + "\"," ;
         }
         // "nospecify" is the unset marker for type; any other value, empty included, is written
         // untrimmed and with its quotes kept, so an empty type adds "type":"".
         if ( StringUtil.StrCmp(AV38Type, "nospecify") != 0 )
         {
            AV31Parms = AV31Parms + "\"type\":\"" + AV38Type + "\"," ;
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV18ControlSelector)) )
         {
            // The control selector goes out under the key "att", with double quotes removed as for
            // title and text.
            AV31Parms = AV31Parms + "\"att\":\"" + StringUtil.Trim( StringUtil.StringReplace( AV18ControlSelector, "\"", "")) + "\"," ;
         }
         // Zero means unset; any other width, negative values included, is written.
         if ( (0==AV39Width) )
         {
         }
         else
         {
            // Str pads to four characters with no decimals and Trim removes the padding, so 300
            // becomes "300", sent as a quoted string.
            AV31Parms = AV31Parms + "\"width\":\"" + StringUtil.Trim( StringUtil.Str( (decimal)(AV39Width), 4, 0)) + "\"," ;
         }
         if ( (0==AV27MinHeight) )
         {
         }
         else
         {
            // Sent under "min_height" and formatted the same way as width.
            AV31Parms = AV31Parms + "\"min_height\":\"" + StringUtil.Trim( StringUtil.Str( (decimal)(AV27MinHeight), 4, 0)) + "\"," ;
         }
         // "N" marks no styling; otherwise the value is trimmed and quoted, but its own quotes are
         // not removed.
         if ( StringUtil.StrCmp(AV33StylingType, "N") != 0 )
         {
            AV31Parms = AV31Parms + "\"styling\":\"" + StringUtil.Trim( AV33StylingType) + "\"," ;
         }
         // "na" marks unset for this and every other option compared with "na"; the value is
         // written without surrounding quotes, so the text goes in as a raw token, for example
         // true gives "shadow":true.
         if ( StringUtil.StrCmp(AV32ShadowVisible, "na") != 0 )
         {
            AV31Parms = AV31Parms + "\"shadow\":" + StringUtil.Trim( AV32ShadowVisible) + "," ;
         }
         if ( (Convert.ToDecimal(0)==AV30Opacity) )
         {
         }
         else
         {
            // Str formats the opacity to three characters with one decimal, and Substring keeps
            // positions 2 and 3, so 0.5 gives "0.5" and then ".5", sent quoted.
            AV31Parms = AV31Parms + "\"opacity\":\"" + StringUtil.Trim( StringUtil.Substring( StringUtil.Str( AV30Opacity, 3, 1), 2, 2)) + "\"," ;
         }
         if ( StringUtil.StrCmp(AV23Hide, "na") != 0 )
         {
            // Hide, mouse reset, title escape and text escape all follow the same "na" rule and
            // are written unquoted.
            AV31Parms = AV31Parms + "\"hide\":" + StringUtil.Trim( AV23Hide) + "," ;
         }
         if ( (0==AV24HideDelayMilliseconds) )
         {
         }
         else
         {
            // Ten digits fit the long delay; 5000 becomes "5000", quoted.
            AV31Parms = AV31Parms + "\"delay\":\"" + StringUtil.Trim( StringUtil.Str( (decimal)(AV24HideDelayMilliseconds), 10, 0)) + "\"," ;
         }
         if ( StringUtil.StrCmp(AV25HideMouseReset, "na") != 0 )
         {
            AV31Parms = AV31Parms + "\"mouse_reset\":" + StringUtil.Trim( AV25HideMouseReset) + "," ;
         }
         if ( StringUtil.StrCmp(AV37TitleEscape, "na") != 0 )
         {
            AV31Parms = AV31Parms + "\"title_escape\":" + StringUtil.Trim( AV37TitleEscape) + "," ;
         }
         if ( StringUtil.StrCmp(AV35TextEscape, "na") != 0 )
         {
            AV31Parms = AV31Parms + "\"text_escape\":" + StringUtil.Trim( AV35TextEscape) + "," ;
         }
         // Blank means unset; the class is trimmed and quoted, but its own quotes are not removed.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV26MessageCornerClass)) )
         {
            AV31Parms = AV31Parms + "\"cornerclass\":\"" + StringUtil.Trim( AV26MessageCornerClass) + "\"," ;
         }
         // The animation object opens only when at least one effect is not "N", so it always holds
         // at least one entry; each effect inside is trimmed and quoted.
         if ( ( StringUtil.StrCmp(AV9AnimationEffectIn, "N") != 0 ) || ( StringUtil.StrCmp(AV10AnimationEffectOut, "N") != 0 ) )
         {
            AV31Parms += "\"animation\": {" ;
            if ( StringUtil.StrCmp(AV9AnimationEffectIn, "N") != 0 )
            {
               AV31Parms = AV31Parms + "\"effect_in\":\"" + StringUtil.Trim( AV9AnimationEffectIn) + "\"," ;
            }
            if ( StringUtil.StrCmp(AV10AnimationEffectOut, "N") != 0 )
            {
               AV31Parms = AV31Parms + "\"effect_out\":\"" + StringUtil.Trim( AV10AnimationEffectOut) + "\"," ;
            }
            // Closes the animation object with a comma after it, like the flat entries.
            AV31Parms += "}," ;
         }
         if ( (0==AV8AnimateSpeed) )
         {
         }
         else
         {
            // Written under "animate_speed" at the top level, outside the animation object, even
            // when that object is present.
            AV31Parms = AV31Parms + "\"animate_speed\":\"" + StringUtil.Trim( StringUtil.Str( (decimal)(AV8AnimateSpeed), 4, 0)) + "\"," ;
         }
         // The buttons object appears when any of the five flags is not "na"; the two labels alone
         // do not open it, so labels given while all five flags are "na" are left out.
         if ( ( StringUtil.StrCmp(AV12ButtonCloserEnable, "na") != 0 ) || ( StringUtil.StrCmp(AV13ButtonCloserHoverEnable, "na") != 0 ) || ( StringUtil.StrCmp(AV15ButtonStickerEnable, "na") != 0 ) || ( StringUtil.StrCmp(AV16ButtonStickerHoverEnable, "na") != 0 ) || ( StringUtil.StrCmp(AV14ButtonsShowOnNonBlock, "na") != 0 ) )
         {
            AV31Parms += "\"buttons\": {" ;
            if ( StringUtil.StrCmp(AV12ButtonCloserEnable, "na") != 0 )
            {
               AV31Parms = AV31Parms + "\"closer\":" + StringUtil.Trim( AV12ButtonCloserEnable) + "," ;
            }
            if ( StringUtil.StrCmp(AV13ButtonCloserHoverEnable, "na") != 0 )
            {
               AV31Parms = AV31Parms + "\"closer_hover\":" + StringUtil.Trim( AV13ButtonCloserHoverEnable) + "," ;
            }
            if ( StringUtil.StrCmp(AV15ButtonStickerEnable, "na") != 0 )
            {
               AV31Parms = AV31Parms + "\"sticker\":" + StringUtil.Trim( AV15ButtonStickerEnable) + "," ;
            }
            if ( StringUtil.StrCmp(AV16ButtonStickerHoverEnable, "na") != 0 )
            {
               AV31Parms = AV31Parms + "\"sticker_hover\":" + StringUtil.Trim( AV16ButtonStickerHoverEnable) + "," ;
            }
            if ( StringUtil.StrCmp(AV14ButtonsShowOnNonBlock, "na") != 0 )
            {
               AV31Parms = AV31Parms + "\"show_on_nonblock\":" + StringUtil.Trim( AV14ButtonsShowOnNonBlock) + "," ;
            }
            // Labels nest inside buttons; this object closes with "}" and no comma, and the "},"
            // that closes buttons follows right after.
            if ( ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV11ButtonCloseLabel)) ) || ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV17ButtonStickerLabel)) ) )
            {
               AV31Parms += "\"labels\": {" ;
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV11ButtonCloseLabel)) )
               {
                  AV31Parms = AV31Parms + "\"close\":\"" + StringUtil.Trim( AV11ButtonCloseLabel) + "\"," ;
               }
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV17ButtonStickerLabel)) )
               {
                  AV31Parms = AV31Parms + "\"stick\":\"" + StringUtil.Trim( AV17ButtonStickerLabel) + "\"," ;
               }
               AV31Parms += "}" ;
            }
            AV31Parms += "}," ;
         }
         // Opens the nonblock object when the enable flag is not "na" or the opacity is nonzero;
         // inside, the flag is written under the key "nonblock" again.
         if ( ( StringUtil.StrCmp(AV28NonBlockEnable, "na") != 0 ) || (Convert.ToDecimal(0)!=AV29NonBlockOpacity) )
         {
            AV31Parms += "\"nonblock\": {" ;
            if ( StringUtil.StrCmp(AV28NonBlockEnable, "na") != 0 )
            {
               AV31Parms = AV31Parms + "\"nonblock\":" + StringUtil.Trim( AV28NonBlockEnable) + "," ;
            }
            if ( (Convert.ToDecimal(0)==AV29NonBlockOpacity) )
            {
            }
            else
            {
               // Same formatting as the top-level opacity: 0.3 becomes ".3", quoted.
               AV31Parms = AV31Parms + "\"nonblock_opacity\":\"" + StringUtil.Trim( StringUtil.Substring( StringUtil.Str( AV29NonBlockOpacity, 3, 1), 2, 2)) + "\"," ;
            }
            AV31Parms += "}," ;
         }
         // The desktop object opens when either flag is not "na" or when the icon URL or tag holds
         // non-blank text.
         if ( ( StringUtil.StrCmp(AV19DesktopNotificationEnable, "na") != 0 ) || ( StringUtil.StrCmp(AV20DesktopNotificationFallBackEnable, "na") != 0 ) || ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV21DesktopNotificationIconUrl)) ) || ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV22DesktopNotificationTag)) ) )
         {
            AV31Parms += "\"desktop\": {" ;
            if ( StringUtil.StrCmp(AV19DesktopNotificationEnable, "na") != 0 )
            {
               // Inside the desktop object the enable flag is written under the key "desktop"
               // again, unquoted.
               AV31Parms = AV31Parms + "\"desktop\":" + StringUtil.Trim( AV19DesktopNotificationEnable) + "," ;
            }
            if ( StringUtil.StrCmp(AV20DesktopNotificationFallBackEnable, "na") != 0 )
            {
               AV31Parms = AV31Parms + "\"fallback\":" + StringUtil.Trim( AV20DesktopNotificationFallBackEnable) + "," ;
            }
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV21DesktopNotificationIconUrl)) )
            {
               // The icon URL and tag are trimmed and quoted, but their own quotes are not
               // removed.
               AV31Parms = AV31Parms + "\"icon\":\"" + StringUtil.Trim( AV21DesktopNotificationIconUrl) + "\"," ;
            }
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV22DesktopNotificationTag)) )
            {
               AV31Parms = AV31Parms + "\"tag\":\"" + StringUtil.Trim( AV22DesktopNotificationTag) + "\"," ;
            }
            // Unlike the other groups, desktop closes without a comma, and the outer closing brace
            // follows directly.
            AV31Parms += "}" ;
         }
         // Closes the outer object; with every option unset the result is just "{}".
         AV31Parms += "}" ;
         // cleanup runs at the end of every build, including the queued one.
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Only a standalone instance closes connections; one sharing a caller's context leaves
         // them to the caller.
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         // Only the context error code is reset; no cursors or row buffers are built, since this
         // procedure reads no data.
         context.Gx_err = 0;
      }

      private short AV39Width ;
      private short AV27MinHeight ;
      private short AV8AnimateSpeed ;
      private long AV24HideDelayMilliseconds ;
      private decimal AV30Opacity ;
      private decimal AV29NonBlockOpacity ;
      private string AV36Title ;
      private string AV34Text ;
      private string AV38Type ;
      private string AV18ControlSelector ;
      private string AV33StylingType ;
      private string AV32ShadowVisible ;
      private string AV23Hide ;
      private string AV25HideMouseReset ;
      private string AV37TitleEscape ;
      private string AV35TextEscape ;
      private string AV26MessageCornerClass ;
      private string AV9AnimationEffectIn ;
      private string AV10AnimationEffectOut ;
      private string AV12ButtonCloserEnable ;
      private string AV13ButtonCloserHoverEnable ;
      private string AV15ButtonStickerEnable ;
      private string AV16ButtonStickerHoverEnable ;
      private string AV14ButtonsShowOnNonBlock ;
      private string AV11ButtonCloseLabel ;
      private string AV17ButtonStickerLabel ;
      private string AV28NonBlockEnable ;
      private string AV19DesktopNotificationEnable ;
      private string AV20DesktopNotificationFallBackEnable ;
      private string AV22DesktopNotificationTag ;
      private string AV21DesktopNotificationIconUrl ;
      private string AV31Parms ;
      private string aP31_Parms ;
   }

}
