/*
 * Builds a paged task list web page. It fills the filter combo boxes and the per-row combo boxes,
 * assigns the internal names that link server fields to client controls, and declares for each
 * server event which client values go in and which come back. `initialize` allocates all state,
 * including the result buffers handed to the data store provider for two queries. `initialize`
 * must run before `initialize_properties`: the latter reaches `init_default_properties`, which
 * sets `Form.Internalname`, and `Form` is only created in `initialize`. The 'PAGE *' events and
 * REFRESH exchange the page number, totals and both paging captions, so those fields are shared
 * between events.
 */
using GeneXus.Application;
using GeneXus.Configuration;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Utils;
using GeneXus.WebControls;
using System;
namespace GeneXus.Programs {
   public partial class wpact_tareas : GXDataArea
   {
      /// <summary>
      /// Fills four combo boxes. The two filter combos (`vCACTPRIO`, `vCACTESTADO`) get an extra 0
      /// item; the two grid-row combos get only real values. After each combo is filled, its bound
      /// short is formatted as one digit, passed through `getValidValue` and parsed back, so the
      /// variable holds a value the combo lists.
      /// </summary>
      protected void init_web_controls( )
      {
         cmbavCactprio.Name = "vCACTPRIO";
         cmbavCactprio.WebTags = "";
         // `Str(0, 1, 0)` trimmed yields "0", so 0 is the priority filter's "all" choice. The
         // remaining items map 3, 2 and 1 to Alta, Media and Baja, highest first.
         cmbavCactprio.addItem(StringUtil.Trim( StringUtil.Str( (decimal)(0), 1, 0)), "[--TODOS--]", 0);
         cmbavCactprio.addItem("3", "Alta", 0);
         cmbavCactprio.addItem("2", "Media", 0);
         cmbavCactprio.addItem("1", "Baja", 0);
         if ( cmbavCactprio.ItemCount > 0 )
         {
            // Round trip for the current value: for example, `AV31CActPrio` = 2 becomes "2", goes
            // through `getValidValue`, and `NumberUtil.Val` with "." as decimal separator turns it
            // back into the short 2. The cast to short relies on the one-digit item values.
            AV31CActPrio = (short)(NumberUtil.Val( cmbavCactprio.getValidValue(StringUtil.Trim( StringUtil.Str( (decimal)(AV31CActPrio), 1, 0))), "."));
            // Pushes the coerced filter value to the client under the variable name, so the page
            // shows what the server now holds.
            AssignAttri("", false, "AV31CActPrio", StringUtil.Str( (decimal)(AV31CActPrio), 1, 0));
         }
         cmbavCactestado.Name = "vCACTESTADO";
         cmbavCactestado.WebTags = "";
         // The status filter uses the same 0 "all" item, followed by 1, 2 and 3 in ascending
         // order, unlike the descending priority list.
         cmbavCactestado.addItem(StringUtil.Trim( StringUtil.Str( (decimal)(0), 1, 0)), "--TODOS--", 0);
         cmbavCactestado.addItem("1", "Pendiente", 0);
         cmbavCactestado.addItem("2", "En Desarrollo", 0);
         cmbavCactestado.addItem("3", "Terminado", 0);
         if ( cmbavCactestado.ItemCount > 0 )
         {
            AV28CactEstado = (short)(NumberUtil.Val( cmbavCactestado.getValidValue(StringUtil.Trim( StringUtil.Str( (decimal)(AV28CactEstado), 1, 0))), "."));
            AssignAttri("", false, "AV28CactEstado", StringUtil.Str( (decimal)(AV28CactEstado), 1, 0));
         }
         // Row controls carry the row suffix in their name. With the initial `sGXsfl_63_idx` of
         // "0001", this combo becomes "CACTPRIO_0001".
         GXCCtl = "CACTPRIO_" + sGXsfl_63_idx;
         cmbCActPrio.Name = GXCCtl;
         cmbCActPrio.WebTags = "";
         // There is no 0 item here, so a row can only show priority 3, 2 or 1.
         cmbCActPrio.addItem("3", "Alta", 0);
         cmbCActPrio.addItem("2", "Media", 0);
         cmbCActPrio.addItem("1", "Baja", 0);
         if ( cmbCActPrio.ItemCount > 0 )
         {
            A232CActPrio = (short)(NumberUtil.Val( cmbCActPrio.getValidValue(StringUtil.Trim( StringUtil.Str( (decimal)(A232CActPrio), 1, 0))), "."));
            // Resets the paired n-flag together with the coerced row value; the two fields are
            // kept side by side for every row attribute read from the query.
            n232CActPrio = false;
         }
         // `GXCCtl` is reused as scratch for the second row combo name, e.g. "CACTESTADO_0001".
         GXCCtl = "CACTESTADO_" + sGXsfl_63_idx;
         cmbCactEstado.Name = GXCCtl;
         cmbCactEstado.WebTags = "";
         cmbCactEstado.addItem("1", "Pendiente", 0);
         cmbCactEstado.addItem("2", "En Desarrollo", 0);
         cmbCactEstado.addItem("3", "Terminado", 0);
         if ( cmbCactEstado.ItemCount > 0 )
         {
            // Same one-digit round trip as the priority row combo, applied to the row status.
            A218CactEstado = (short)(NumberUtil.Val( cmbCactEstado.getValidValue(StringUtil.Trim( StringUtil.Str( (decimal)(A218CactEstado), 1, 0))), "."));
            n218CactEstado = false;
         }
      }

      /// <summary>
      /// Maps each control field to the internal name the client uses. These strings must match the
      /// `fld` and `ctrl` names in `InitializeDynEvents` (for example "vCACTDES" and
      /// "TEXTPAGINADO"); renaming one side alone breaks the link between event parameters and
      /// controls.
      /// </summary>
      protected void  init_default_properties( )
      {
         lblTxttitulo_Internalname = "TXTTITULO";
         edtavCactdes_Internalname = "vCACTDES";
         edtavFecha_actividad_Internalname = "vFECHA_ACTIVIDAD";
         // Equals the `Name` given to the filter combo in `init_web_controls`, so both refer to
         // the same client control.
         cmbavCactprio_Internalname = "vCACTPRIO";
         cmbavCactestado_Internalname = "vCACTESTADO";
         lblBtnbuscar_Internalname = "BTNBUSCAR";
         lblBtnlimpiar_Internalname = "BTNLIMPIAR";
         tblTable5_Internalname = "TABLE5";
         divTable1_Internalname = "TABLE1";
         lblBtnadicionar_Internalname = "BTNADICIONAR";
         lblBtnlistaractividades_Internalname = "BTNLISTARACTIVIDADES";
         lblBtncargardesdeexcel_Internalname = "BTNCARGARDESDEEXCEL";
         tblTable6_Internalname = "TABLE6";
         lblTextblockpaginado_Internalname = "TEXTBLOCKPAGINADO";
         divTable4_Internalname = "TABLE4";
         edtavIconos_Internalname = "vICONOS";
         edtCActCod_Internalname = "CACTCOD";
         edtCActDes_Internalname = "CACTDES";
         edtActReqFullName_Internalname = "ACTREQFULLNAME";
         edtTareClieNom_Internalname = "TARECLIENOM";
         edtCActFchIni_Internalname = "CACTFCHINI";
         edtCActFchLim_Internalname = "CACTFCHLIM";
         edtCActResponsables_Internalname = "CACTRESPONSABLES";
         // The internal name has no row suffix, while the combo's `Name` in `init_web_controls`
         // has one appended per row.
         cmbCActPrio_Internalname = "CACTPRIO";
         edtCActNroResp_Internalname = "CACTNRORESP";
         edtCActPorAva_Internalname = "CACTPORAVA";
         edtCActPAvaEst_Internalname = "CACTPAVAEST";
         cmbCactEstado_Internalname = "CACTESTADO";
         edtavTotalregistros_Internalname = "vTOTALREGISTROS";
         edtavPageactual_Internalname = "vPAGEACTUAL";
         edtavTotalpage_Internalname = "vTOTALPAGE";
         bttPageprimera_Internalname = "PAGEPRIMERA";
         bttPageanterior_Internalname = "PAGEANTERIOR";
         lblTextpaginado_Internalname = "TEXTPAGINADO";
         bttPagesiguiente_Internalname = "PAGESIGUIENTE";
         bttPageultima_Internalname = "PAGEULTIMA";
         tblTable9_Internalname = "TABLE9";
         divTable7_Internalname = "TABLE7";
         divTable2_Internalname = "TABLE2";
         divTable3_Internalname = "TABLE3";
         lblTextblock5_Internalname = "TEXTBLOCK5";
         divTable8_Internalname = "TABLE8";
         lblTexthtml3_Internalname = "TEXTHTML3";
         divMaintable_Internalname = "MAINTABLE";
         // Requires `Form` to be created beforehand in `initialize`; calling this earlier
         // dereferences a null field.
         Form.Internalname = "FORM";
         // "GRID" is the control name that the event metadata uses for the grid's Rows property.
         subGrid_Internalname = "GRID";
      }

      /// <summary>
      /// Sets theme and default control properties for the page. For SPA requests, JS output is
      /// disabled at the start and re-enabled at the end under the same condition, so every
      /// assignment in between falls inside that bracket. Both calls must stay paired.
      /// </summary>
      public override void initialize_properties( )
      {
         context.SetDefaultTheme("TemaAdminLTE");
         if ( context.isSpaRequest( ) )
         {
            disableJsOutput();
         }
         // Internal names are assigned first, before captions, visibility and grid settings.
         init_default_properties( ) ;
         cmbCactEstado_Jsonclick = "";
         edtCActPAvaEst_Jsonclick = "";
         edtCActPorAva_Jsonclick = "";
         edtCActNroResp_Jsonclick = "";
         cmbCActPrio_Jsonclick = "";
         edtCActResponsables_Jsonclick = "";
         edtCActFchLim_Jsonclick = "";
         edtCActFchIni_Jsonclick = "";
         edtTareClieNom_Jsonclick = "";
         edtActReqFullName_Jsonclick = "";
         edtCActDes_Jsonclick = "";
         edtCActCod_Jsonclick = "";
         edtavIconos_Jsonclick = "";
         // The initial caption text is replaced when REFRESH or a paging event returns, because
         // `lblTextpaginado_Caption` is among their output parameters.
         lblTextpaginado_Caption = "Pagina 1 de 4";
         lblBtncargardesdeexcel_Caption = "BtnCargarDesdeExcel";
         lblBtnlistaractividades_Caption = "BtnListarActividades";
         lblBtnadicionar_Caption = "BtnAdicionar";
         lblBtnlimpiar_Caption = "BtnLimpiar";
         lblBtnbuscar_Caption = "BtnBuscar";
         lblTexthtml3_Caption = "TextHTML3";
         // `divTable8` starts visible; only the CLOSEPOPUP event returns this property to the
         // client.
         divTable8_Visible = 1;
         edtavTotalpage_Jsonclick = "";
         edtavTotalpage_Enabled = 1;
         edtavTotalpage_Visible = 1;
         edtavPageactual_Jsonclick = "";
         edtavPageactual_Enabled = 1;
         edtavPageactual_Visible = 1;
         edtavTotalregistros_Jsonclick = "";
         edtavTotalregistros_Enabled = 1;
         edtavTotalregistros_Visible = 1;
         subGrid_Allowcollapsing = 0;
         subGrid_Allowhovering = -1;
         subGrid_Allowselection = 1;
         subGrid_Header = "";
         // A CSS class string is applied as-is to the grid's table element.
         subGrid_Class = "Table table-bordered table-hover dataTable";
         subGrid_Backcolorstyle = 0;
         // The caption's own numbers fit 10 rows a page: 57 records need 6 pages, and the sixth
         // page holds 7 of them. REFRESH and the paging events send back this caption, so the
         // client shows whatever the handlers compute.
         lblTextblockpaginado_Caption = "Viendo 1 a 10 de 57 registros | Página 1 de 6";
         cmbavCactestado_Jsonclick = "";
         cmbavCactestado.Enabled = 1;
         cmbavCactprio_Jsonclick = "";
         cmbavCactprio.Enabled = 1;
         edtavFecha_actividad_Jsonclick = "";
         edtavFecha_actividad_Enabled = 1;
         edtavCactdes_Jsonclick = "";
         edtavCactdes_Enabled = 1;
         lblTxttitulo_Caption = "TxtTitulo";
         Form.Headerrawhtml = "";
         Form.Background = "";
         Form.Textcolor = 0;
         Form.Backcolor = 16777215;
         Form.Caption = "Lista de Tareas";
         // Rows per page. Each paging event and REFRESH receives this value as the GRID control's
         // Rows property.
         subGrid_Rows = 10;
         context.GX_msglist.DisplayMode = 1;
         if ( context.isSpaRequest( ) )
         {
            enableJsOutput();
         }
      }

      /// <summary>
      /// Returns true so the page accepts the Ajax events declared in `InitializeDynEvents`.
      /// </summary>
      public override bool SupportAjaxEvent( )
      {
         return true ;
      }

      /// <summary>
      /// Registers each event with two `setEventMetadata` calls under the same key. The first
      /// string opens an object with the handler and input list and leaves it unclosed; the second
      /// adds ",oparms:[...]}" to close it. Only the pair in this order forms one complete entry,
      /// so both calls must be kept or removed together.
      /// </summary>
      public override void InitializeDynEvents( )
      {
         // REFRESH receives the grid paging state (first record on page, EOF, rows), every filter
         // value, the current page and `AV34Val_CActCod`. `AV34Val_CActCod` carries the `hsh:true`
         // flag in every event that lists it.
         setEventMetadata("REFRESH","{handler:'Refresh',iparms:[{av:'GRID_nFirstRecordOnPage'},{av:'GRID_nEOF'},{av:'subGrid_Rows',ctrl:'GRID',prop:'Rows'},{av:'AV29USECOD',fld:'vUSECOD',pic:''},{av:'AV25CActDes',fld:'vCACTDES',pic:''},{av:'AV27FATCLINom',fld:'vFATCLINOM',pic:'@!'},{av:'AV26Fecha_Actividad',fld:'vFECHA_ACTIVIDAD',pic:''},{av:'cmbavCactestado'},{av:'AV28CactEstado',fld:'vCACTESTADO',pic:'9'},{av:'cmbavCactprio'},{av:'AV31CActPrio',fld:'vCACTPRIO',pic:'9'},{av:'AV10PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'AV34Val_CActCod',fld:'vVAL_CACTCOD',pic:'',hsh:true}]");
         // REFRESH returns the record total, the page total and both paging captions; the filters
         // are not sent back.
         setEventMetadata("REFRESH",",oparms:[{av:'AV17TotalRegistros',fld:'vTOTALREGISTROS',pic:'ZZZZZ9'},{av:'AV16TotalPage',fld:'vTOTALPAGE',pic:'ZZZZZZZ9'},{av:'lblTextpaginado_Caption',ctrl:'TEXTPAGINADO',prop:'Caption'},{av:'lblTextblockpaginado_Caption',ctrl:'TEXTBLOCKPAGINADO',prop:'Caption'}]}");
         // Adding a task receives only `AV34Val_CActCod` and returns nothing to the client.
         setEventMetadata("'ADICIONAR TAREA'","{handler:'E200E1',iparms:[{av:'AV34Val_CActCod',fld:'vVAL_CACTCOD',pic:'',hsh:true}]");
         setEventMetadata("'ADICIONAR TAREA'",",oparms:[]}");
         // The activity list and Excel load events exchange no values at all.
         setEventMetadata("'LISTA DE ACTIVIDADES'","{handler:'E210E1',iparms:[]");
         setEventMetadata("'LISTA DE ACTIVIDADES'",",oparms:[]}");
         setEventMetadata("'CARGAR DESDE EXCEL'","{handler:'E220E1',iparms:[]");
         setEventMetadata("'CARGAR DESDE EXCEL'",",oparms:[]}");
         // LIMPIAR takes the same inputs as REFRESH in a different order. The client matches
         // values by their av/fld names, so the order does not link them.
         setEventMetadata("'LIMPIAR'","{handler:'E120E2',iparms:[{av:'GRID_nFirstRecordOnPage'},{av:'GRID_nEOF'},{av:'subGrid_Rows',ctrl:'GRID',prop:'Rows'},{av:'AV25CActDes',fld:'vCACTDES',pic:''},{av:'AV26Fecha_Actividad',fld:'vFECHA_ACTIVIDAD',pic:''},{av:'cmbavCactprio'},{av:'AV31CActPrio',fld:'vCACTPRIO',pic:'9'},{av:'cmbavCactestado'},{av:'AV28CactEstado',fld:'vCACTESTADO',pic:'9'},{av:'AV29USECOD',fld:'vUSECOD',pic:''},{av:'AV27FATCLINom',fld:'vFATCLINOM',pic:'@!'},{av:'AV10PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'AV34Val_CActCod',fld:'vVAL_CACTCOD',pic:'',hsh:true}]");
         // LIMPIAR sends the filter fields back along with the totals and captions, so whatever
         // values its handler leaves in the filters overwrite what the user typed.
         setEventMetadata("'LIMPIAR'",",oparms:[{av:'AV25CActDes',fld:'vCACTDES',pic:''},{av:'AV27FATCLINom',fld:'vFATCLINOM',pic:'@!'},{av:'AV26Fecha_Actividad',fld:'vFECHA_ACTIVIDAD',pic:''},{av:'cmbavCactestado'},{av:'AV28CactEstado',fld:'vCACTESTADO',pic:'9'},{av:'cmbavCactprio'},{av:'AV31CActPrio',fld:'vCACTPRIO',pic:'9'},{av:'AV17TotalRegistros',fld:'vTOTALREGISTROS',pic:'ZZZZZ9'},{av:'AV16TotalPage',fld:'vTOTALPAGE',pic:'ZZZZZZZ9'},{av:'lblTextpaginado_Caption',ctrl:'TEXTPAGINADO',prop:'Caption'},{av:'lblTextblockpaginado_Caption',ctrl:'TEXTBLOCKPAGINADO',prop:'Caption'}]}");
         // Runs once per grid row: it receives that row's `A1CActCod` and returns `AV8Iconos` for
         // the same row.
         setEventMetadata("GRID.LOAD","{handler:'E190E2',iparms:[{av:'A1CActCod',fld:'CACTCOD',pic:''}]");
         setEventMetadata("GRID.LOAD",",oparms:[{av:'AV8Iconos',fld:'vICONOS',pic:''}]}");
         // Beyond REFRESH's inputs, paging events also receive `AV11PageNro`, `AV16TotalPage` and
         // `AV17TotalRegistros`. All four paging events return `AV11PageNro`, `AV10PageActual` and
         // both captions.
         setEventMetadata("'PAGE PRIMERA'","{handler:'E140E2',iparms:[{av:'GRID_nFirstRecordOnPage'},{av:'GRID_nEOF'},{av:'subGrid_Rows',ctrl:'GRID',prop:'Rows'},{av:'AV25CActDes',fld:'vCACTDES',pic:''},{av:'AV26Fecha_Actividad',fld:'vFECHA_ACTIVIDAD',pic:''},{av:'cmbavCactprio'},{av:'AV31CActPrio',fld:'vCACTPRIO',pic:'9'},{av:'cmbavCactestado'},{av:'AV28CactEstado',fld:'vCACTESTADO',pic:'9'},{av:'AV29USECOD',fld:'vUSECOD',pic:''},{av:'AV27FATCLINom',fld:'vFATCLINOM',pic:'@!'},{av:'AV10PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'AV34Val_CActCod',fld:'vVAL_CACTCOD',pic:'',hsh:true},{av:'AV11PageNro',fld:'vPAGENRO',pic:'ZZZZZZZ9'},{av:'AV16TotalPage',fld:'vTOTALPAGE',pic:'ZZZZZZZ9'},{av:'AV17TotalRegistros',fld:'vTOTALREGISTROS',pic:'ZZZZZ9'}]");
         setEventMetadata("'PAGE PRIMERA'",",oparms:[{av:'AV11PageNro',fld:'vPAGENRO',pic:'ZZZZZZZ9'},{av:'AV10PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'lblTextpaginado_Caption',ctrl:'TEXTPAGINADO',prop:'Caption'},{av:'lblTextblockpaginado_Caption',ctrl:'TEXTBLOCKPAGINADO',prop:'Caption'}]}");
         setEventMetadata("'PAGE ANTERIOR'","{handler:'E150E2',iparms:[{av:'AV10PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'GRID_nFirstRecordOnPage'},{av:'GRID_nEOF'},{av:'subGrid_Rows',ctrl:'GRID',prop:'Rows'},{av:'AV25CActDes',fld:'vCACTDES',pic:''},{av:'AV26Fecha_Actividad',fld:'vFECHA_ACTIVIDAD',pic:''},{av:'cmbavCactprio'},{av:'AV31CActPrio',fld:'vCACTPRIO',pic:'9'},{av:'cmbavCactestado'},{av:'AV28CactEstado',fld:'vCACTESTADO',pic:'9'},{av:'AV29USECOD',fld:'vUSECOD',pic:''},{av:'AV27FATCLINom',fld:'vFATCLINOM',pic:'@!'},{av:'AV34Val_CActCod',fld:'vVAL_CACTCOD',pic:'',hsh:true},{av:'AV11PageNro',fld:'vPAGENRO',pic:'ZZZZZZZ9'},{av:'AV16TotalPage',fld:'vTOTALPAGE',pic:'ZZZZZZZ9'},{av:'AV17TotalRegistros',fld:'vTOTALREGISTROS',pic:'ZZZZZ9'}]");
         setEventMetadata("'PAGE ANTERIOR'",",oparms:[{av:'AV11PageNro',fld:'vPAGENRO',pic:'ZZZZZZZ9'},{av:'AV10PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'lblTextpaginado_Caption',ctrl:'TEXTPAGINADO',prop:'Caption'},{av:'lblTextblockpaginado_Caption',ctrl:'TEXTBLOCKPAGINADO',prop:'Caption'}]}");
         // Next page also needs vTOTALPAGE as input, to stop at the last page; previous
         // page only needs the current page.
         setEventMetadata("'PAGE SIGUIENTE'","{handler:'E160E2',iparms:[{av:'AV10PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'AV16TotalPage',fld:'vTOTALPAGE',pic:'ZZZZZZZ9'},{av:'GRID_nFirstRecordOnPage'},{av:'GRID_nEOF'},{av:'subGrid_Rows',ctrl:'GRID',prop:'Rows'},{av:'AV25CActDes',fld:'vCACTDES',pic:''},{av:'AV26Fecha_Actividad',fld:'vFECHA_ACTIVIDAD',pic:''},{av:'cmbavCactprio'},{av:'AV31CActPrio',fld:'vCACTPRIO',pic:'9'},{av:'cmbavCactestado'},{av:'AV28CactEstado',fld:'vCACTESTADO',pic:'9'},{av:'AV29USECOD',fld:'vUSECOD',pic:''},{av:'AV27FATCLINom',fld:'vFATCLINOM',pic:'@!'},{av:'AV34Val_CActCod',fld:'vVAL_CACTCOD',pic:'',hsh:true},{av:'AV11PageNro',fld:'vPAGENRO',pic:'ZZZZZZZ9'},{av:'AV17TotalRegistros',fld:'vTOTALREGISTROS',pic:'ZZZZZ9'}]");
         setEventMetadata("'PAGE SIGUIENTE'",",oparms:[{av:'AV11PageNro',fld:'vPAGENRO',pic:'ZZZZZZZ9'},{av:'AV10PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'lblTextpaginado_Caption',ctrl:'TEXTPAGINADO',prop:'Caption'},{av:'lblTextblockpaginado_Caption',ctrl:'TEXTBLOCKPAGINADO',prop:'Caption'}]}");
         // The last-page event lists `AV16TotalPage` first among its inputs, while previous-page
         // and next-page list `AV10PageActual` first.
         setEventMetadata("'PAGE ULTIMA'","{handler:'E170E2',iparms:[{av:'AV16TotalPage',fld:'vTOTALPAGE',pic:'ZZZZZZZ9'},{av:'GRID_nFirstRecordOnPage'},{av:'GRID_nEOF'},{av:'subGrid_Rows',ctrl:'GRID',prop:'Rows'},{av:'AV25CActDes',fld:'vCACTDES',pic:''},{av:'AV26Fecha_Actividad',fld:'vFECHA_ACTIVIDAD',pic:''},{av:'cmbavCactprio'},{av:'AV31CActPrio',fld:'vCACTPRIO',pic:'9'},{av:'cmbavCactestado'},{av:'AV28CactEstado',fld:'vCACTESTADO',pic:'9'},{av:'AV29USECOD',fld:'vUSECOD',pic:''},{av:'AV27FATCLINom',fld:'vFATCLINOM',pic:'@!'},{av:'AV10PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'AV34Val_CActCod',fld:'vVAL_CACTCOD',pic:'',hsh:true},{av:'AV11PageNro',fld:'vPAGENRO',pic:'ZZZZZZZ9'},{av:'AV17TotalRegistros',fld:'vTOTALREGISTROS',pic:'ZZZZZ9'}]");
         setEventMetadata("'PAGE ULTIMA'",",oparms:[{av:'AV11PageNro',fld:'vPAGENRO',pic:'ZZZZZZZ9'},{av:'AV10PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'lblTextpaginado_Caption',ctrl:'TEXTPAGINADO',prop:'Caption'},{av:'lblTextblockpaginado_Caption',ctrl:'TEXTBLOCKPAGINADO',prop:'Caption'}]}");
         // CLOSEPOPUP only toggles the `TABLE8` container, which is its single output.
         setEventMetadata("'CLOSEPOPUP'","{handler:'E110E1',iparms:[]");
         setEventMetadata("'CLOSEPOPUP'",",oparms:[{av:'divTable8_Visible',ctrl:'TABLE8',prop:'Visible'}]}");
         // The field validation events bind handlers with empty input and output lists, so no
         // client values travel with them.
         setEventMetadata("VALIDV_FECHA_ACTIVIDAD","{handler:'Validv_Fecha_actividad',iparms:[]");
         setEventMetadata("VALIDV_FECHA_ACTIVIDAD",",oparms:[]}");
         setEventMetadata("VALIDV_CACTPRIO","{handler:'Validv_Cactprio',iparms:[]");
         setEventMetadata("VALIDV_CACTPRIO",",oparms:[]}");
         setEventMetadata("VALIDV_CACTESTADO","{handler:'Validv_Cactestado',iparms:[]");
         setEventMetadata("VALIDV_CACTESTADO",",oparms:[]}");
         setEventMetadata("VALID_CACTCOD","{handler:'Valid_Cactcod',iparms:[]");
         setEventMetadata("VALID_CACTCOD",",oparms:[]}");
         setEventMetadata("NULL","{handler:'Valid_Cactestado',iparms:[]");
         setEventMetadata("NULL",",oparms:[]}");
      }

      /// <summary>
      /// Flushes buffered output, then closes cursors. Context connections are closed only when
      /// this object is the main one; otherwise they stay open for the main object.
      /// </summary>
      public override void cleanup( )
      {
         base.flushBuffer();
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Resets every field to a known value before use: strings to "", dates to
      /// `DateTime.MinValue`, and numeric arrays to zero by array creation. It also creates the
      /// form, grid, session, request and data store provider.
      /// </summary>
      public override void initialize( )
      {
         gxfirstwebparm = "";
         gxfirstwebparm_bkp = "";
         AV25CActDes = "";
         // `DateTime.MinValue` stands for an empty date throughout this page.
         AV26Fecha_Actividad = DateTime.MinValue;
         AV29USECOD = "";
         AV27FATCLINom = "";
         AV34Val_CActCod = "";
         sDynURL = "";
         FormProcess = "";
         bodyStyle = "";
         GXKey = "";
         A171ActReqUseNom = "";
         A172ActReqUseApePat = "";
         A173ActReqUseApeMat = "";
         A311FATCLINom = "";
         A638TareClie = "";
         GX_FocusControl = "";
         // `Form` is created here; `init_default_properties` and `initialize_properties` both use
         // it afterwards.
         Form = new GXWebForm();
         sPrefix = "";
         lblTxttitulo_Jsonclick = "";
         TempTags = "";
         ClassString = "";
         StyleString = "";
         lblTextblockpaginado_Jsonclick = "";
         // The grid container is bound to the current context, like the request object below.
         GridContainer = new GXWebGrid( context);
         sStyleString = "";
         subGrid_Linesclass = "";
         GridColumn = new GXWebColumn();
         AV8Iconos = "";
         A1CActCod = "";
         A215CActDes = "";
         A170ActReqFullName = "";
         A639TareClieNom = "";
         A221CActFchIni = DateTime.MinValue;
         A223CActFchLim = DateTime.MinValue;
         A233CActResponsables = "";
         lblTextblock5_Jsonclick = "";
         WebComp_Component1_Component = "";
         OldComponent1 = "";
         lblTexthtml3_Jsonclick = "";
         sEvt = "";
         EvtGridId = "";
         EvtRowId = "";
         sEvtType = "";
         WebComp_Component2_Component = "";
         AV38Pgmname = "";
         AV37Pgmdesc = "";
         scmdbuf = "";
         lV25CActDes = "";
         A5ActReqUseCod = "";
         A6ActSupUseCod = "";
         // Each result buffer holds exactly one element. They are created before `pr_default` so
         // the provider receives non-null array references.
         H000E6_A2FATCLICod = new string[] {""} ;
         H000E6_n2FATCLICod = new bool[] {false} ;
         H000E6_A6ActSupUseCod = new string[] {""} ;
         H000E6_A5ActReqUseCod = new string[] {""} ;
         H000E6_n5ActReqUseCod = new bool[] {false} ;
         H000E6_A218CactEstado = new short[1] ;
         H000E6_n218CactEstado = new bool[] {false} ;
         H000E6_A231CActPorAva = new short[1] ;
         H000E6_n231CActPorAva = new bool[] {false} ;
         H000E6_A232CActPrio = new short[1] ;
         H000E6_n232CActPrio = new bool[] {false} ;
         H000E6_A223CActFchLim = new DateTime[] {DateTime.MinValue} ;
         H000E6_A221CActFchIni = new DateTime[] {DateTime.MinValue} ;
         H000E6_n221CActFchIni = new bool[] {false} ;
         H000E6_A215CActDes = new string[] {""} ;
         H000E6_n215CActDes = new bool[] {false} ;
         H000E6_A229CActPAvaEst = new short[1] ;
         H000E6_n229CActPAvaEst = new bool[] {false} ;
         H000E6_A227CActNroResp = new short[1] ;
         H000E6_n227CActNroResp = new bool[] {false} ;
         H000E6_A219CActFchFin = new DateTime[] {DateTime.MinValue} ;
         H000E6_n219CActFchFin = new bool[] {false} ;
         H000E6_A224CActFchRepr = new DateTime[] {DateTime.MinValue} ;
         H000E6_n224CActFchRepr = new bool[] {false} ;
         H000E6_A173ActReqUseApeMat = new string[] {""} ;
         H000E6_n173ActReqUseApeMat = new bool[] {false} ;
         H000E6_A172ActReqUseApePat = new string[] {""} ;
         H000E6_n172ActReqUseApePat = new bool[] {false} ;
         H000E6_A171ActReqUseNom = new string[] {""} ;
         H000E6_n171ActReqUseNom = new bool[] {false} ;
         H000E6_A311FATCLINom = new string[] {""} ;
         H000E6_n311FATCLINom = new bool[] {false} ;
         H000E6_A638TareClie = new string[] {""} ;
         H000E6_n638TareClie = new bool[] {false} ;
         H000E6_A1CActCod = new string[] {""} ;
         A2FATCLICod = "";
         A219CActFchFin = DateTime.MinValue;
         A224CActFchRepr = DateTime.MinValue;
         // One-element buffer for the second query's single `long` result.
         H000E11_AGRID_nRecordCount = new long[1] ;
         // The session object comes from the current context.
         AV22WEBSESSION = context.GetSession();
         AV5HttpRequest = new GxHttpRequest( context);
         AV30AActDes = "";
         AV33AActUsu = "";
         AV32AActUsuNom = "";
         GXt_char1 = "";
         GridRow = new GXWebRow();
         bttPageprimera_Jsonclick = "";
         bttPageanterior_Jsonclick = "";
         lblTextpaginado_Jsonclick = "";
         bttPagesiguiente_Jsonclick = "";
         bttPageultima_Jsonclick = "";
         lblBtnadicionar_Jsonclick = "";
         lblBtnlistaractividades_Jsonclick = "";
         lblBtncargardesdeexcel_Jsonclick = "";
         lblBtnbuscar_Jsonclick = "";
         lblBtnlimpiar_Jsonclick = "";
         BackMsgLst = new msglist( );
         LclMsgLst = new msglist( );
         ROClassString = "";
         GXCCtl = "";
         // The `Object[][]` has two entries matching the two buffer groups: 35 arrays for `H000E6`
         // and one `long[]` for `H000E11`. Entries are positional, so inserting or reordering one
         // shifts every later column against `wpact_tareas__default`.
         pr_default = new DataStoreProvider(context, new wpact_tareas__default(),
            new Object[][] {
                new Object[] {
               H000E6_A2FATCLICod, H000E6_n2FATCLICod, H000E6_A6ActSupUseCod, H000E6_A5ActReqUseCod, H000E6_n5ActReqUseCod, H000E6_A218CactEstado, H000E6_n218CactEstado, H000E6_A231CActPorAva, H000E6_n231CActPorAva, H000E6_A232CActPrio,
               H000E6_n232CActPrio, H000E6_A223CActFchLim, H000E6_A221CActFchIni, H000E6_n221CActFchIni, H000E6_A215CActDes, H000E6_n215CActDes, H000E6_A229CActPAvaEst, H000E6_n229CActPAvaEst, H000E6_A227CActNroResp, H000E6_n227CActNroResp,
               H000E6_A219CActFchFin, H000E6_n219CActFchFin, H000E6_A224CActFchRepr, H000E6_n224CActFchRepr, H000E6_A173ActReqUseApeMat, H000E6_n173ActReqUseApeMat, H000E6_A172ActReqUseApePat, H000E6_n172ActReqUseApePat, H000E6_A171ActReqUseNom, H000E6_n171ActReqUseNom,
               H000E6_A311FATCLINom, H000E6_n311FATCLINom, H000E6_A638TareClie, H000E6_n638TareClie, H000E6_A1CActCod
               }
               , new Object[] {
               H000E11_AGRID_nRecordCount
               }
            }
         );
         // Both web components start as `GXNullWebComponent` instances rather than null
         // references.
         WebComp_Component2 = new GeneXus.Http.GXNullWebComponent();
         WebComp_Component1 = new GeneXus.Http.GXNullWebComponent();
         /* GeneXus formulas. */
         AV38Pgmname = "WPACT_TAREAS";
         AV37Pgmdesc = "Lista de Tareas";
         // Clears the context error code last, after all allocations.
         context.Gx_err = 0;
      }

      /// <summary>
      /// Filter values. 0 matches the "all" item added to each filter combo in `init_web_controls`.
      /// </summary>
      private short AV31CActPrio ;
      private short AV28CactEstado ;
      /// <summary>
      /// Row values for status and priority, coerced against the row combos, which have no 0 item.
      /// </summary>
      private short A218CactEstado ;
      private short A232CActPrio ;
      private short A227CActNroResp ;
      private short A229CActPAvaEst ;
      private short A231CActPorAva ;
      private short wbEnd ;
      private short wbStart ;
      private short nGotPars ;
      private short nGXWrapped ;
      private short subGrid_Backcolorstyle ;
      private short subGrid_Allowselection ;
      private short subGrid_Allowhovering ;
      private short subGrid_Allowcollapsing ;
      private short subGrid_Allowcollapsingtoggle ;
      /// <summary>
      /// Grid end-of-data state, sent as input to REFRESH, LIMPIAR and every paging event.
      /// </summary>
      private short GRID_nEOF ;
      private int nRC_GXsfl_63 ;
      /// <summary>
      /// Current grid row index. It starts at 1, matching the "0001" initial value of
      /// `sGXsfl_63_idx`.
      /// </summary>
      private int nGXsfl_63_idx=1 ;
      /// <summary>
      /// Page numbers are int like the current page and the record total they are computed from.
      /// </summary>
      private int AV11PageNro ;
      /// <summary>
      /// Page total; the paging events receive it and REFRESH and LIMPIAR return it. Its picture
      /// `ZZZZZZZ9` allows up to 8 digits.
      /// </summary>
      private int AV16TotalPage ;
      private short Gx_BScreen ;
      /// <summary>
      /// Set to 10 in `initialize_properties`; sent as the grid's Rows property.
      /// </summary>
      private int subGrid_Rows ;
      /// <summary>
      /// Current page number, exchanged with the client as `vPAGEACTUAL` in both directions by the
      /// paging events.
      /// </summary>
      private int AV10PageActual ;
      /// <summary>
      /// Record total, shown with picture `ZZZZZ9` (up to 6 digits), narrower than the page fields.
      /// </summary>
      private int AV17TotalRegistros ;
      private int subGrid_Islastpage ;
      private int nGXsfl_63_fel_idx=1 ;
      private int edtavCactdes_Enabled ;
      private int edtavFecha_actividad_Enabled ;
      private int subGrid_Titlebackstyle ;
      private int subGrid_Boundarieswidth ;
      private int subGrid_Allbordercolor ;
      private int subGrid_Headerheight ;
      private int subGrid_Backstyle ;
      private int edtavTotalregistros_Visible ;
      private int edtavTotalregistros_Enabled ;
      private int edtavPageactual_Visible ;
      private int edtavPageactual_Enabled ;
      private int edtavTotalpage_Visible ;
      private int edtavTotalpage_Enabled ;
      private int idxLst ;
      private int subGrid_Recordsperpage ;
      /// <summary>
      /// Visibility of `TABLE8`: 1 from `initialize_properties`, changed only through the
      /// CLOSEPOPUP output.
      /// </summary>
      private int divTable8_Visible ;
      /// <summary>
      /// Grid counters are `long`, wider than the `int` page fields; `GRID_nFirstRecordOnPage`
      /// travels to the client with REFRESH and paging events.
      /// </summary>
      private long GRID_nCurrentRecord ;
      private long GRID_nRecordCount ;
      private long GRID_nFirstRecordOnPage ;
      private long GRIDFIRSTPAGE ;
      private long GRIDPREVPAGE ;
      private long GRIDNEXTPAGE ;
      private long GRIDLASTPAGE ;
      private long GRIDPAGECOUNT ;
      private long GRID_REC_COUNT ;
      private long GRID_REC_CNT ;
      private long GRID_REC ;
      private long AV39GXV1 ;
      private string gxfirstwebparm ;
      private string gxfirstwebparm_bkp ;
      private string AV29USECOD ;
      private string AV27FATCLINom ;
      private string sPrefix ;
      private string sDynURL ;
      private string FormProcess ;
      private string bodyStyle ;
      private string GXKey ;
      private string A171ActReqUseNom ;
      private string A172ActReqUseApePat ;
      private string A173ActReqUseApeMat ;
      private string A311FATCLINom ;
      private string GX_FocusControl ;
      private string divMaintable_Internalname ;
      private string lblTxttitulo_Internalname ;
      private string lblTxttitulo_Jsonclick ;
      private string TempTags ;
      private string edtavCactdes_Internalname ;
      private string edtavCactdes_Jsonclick ;
      private string edtavFecha_actividad_Internalname ;
      private string edtavFecha_actividad_Jsonclick ;
      private string cmbavCactprio_Internalname ;
      private string cmbavCactprio_Jsonclick ;
      private string cmbavCactestado_Internalname ;
      private string cmbavCactestado_Jsonclick ;
      private string divTable4_Internalname ;
      private string divTable8_Internalname ;
      private string divTable7_Internalname ;
      private string tblTable5_Internalname ;
      private string lblTextblockpaginado_Internalname ;
      private string lblTextblockpaginado_Jsonclick ;
      private string ClassString ;
      private string StyleString ;
      private string sStyleString ;
      private string tblTable9_Internalname ;
      private string tblTable6_Internalname ;
      private string edtavIconos_Internalname ;
      private string A1CActCod ;
      private string edtCActCod_Internalname ;
      private string edtCActDes_Internalname ;
      private string edtActReqFullName_Internalname ;
      private string edtTareClieNom_Internalname ;
      private string edtCActFchIni_Internalname ;
      private string edtCActFchLim_Internalname ;
      private string edtCActResponsables_Internalname ;
      private string cmbCActPrio_Internalname ;
      private string edtCActNroResp_Internalname ;
      private string edtCActPorAva_Internalname ;
      private string edtCActPAvaEst_Internalname ;
      private string cmbCactEstado_Internalname ;
      private string edtavTotalregistros_Internalname ;
      private string edtavPageactual_Internalname ;
      private string edtavTotalpage_Internalname ;
      private string divTable2_Internalname ;
      private string tblTable1_Internalname ;
      private string lblTextblock5_Internalname ;
      private string lblTextblock5_Jsonclick ;
      private string divTable3_Internalname ;
      private string tblTable2_Internalname ;
      private string WebComp_Component1_Component ;
      private string OldComponent1 ;
      private string lblTexthtml3_Internalname ;
      private string lblTexthtml3_Jsonclick ;
      private string sEvt ;
      private string EvtGridId ;
      private string EvtRowId ;
      private string sEvtType ;
      private string WebComp_Component2_Component ;
      private string AV38Pgmname ;
      private string scmdbuf ;
      private string lV25CActDes ;
      private string A5ActReqUseCod ;
      private string A6ActSupUseCod ;
      private string A2FATCLICod ;
      private string AV33AActUsu ;
      private string AV32AActUsuNom ;
      private string GXt_char1 ;
      private string subGrid_Internalname ;
      private string subGrid_Header ;
      private string subGrid_Class ;
      private string subGrid_Linesclass ;
      private string lblTextpaginado_Caption ;
      private string lblTextpaginado_Jsonclick ;
      private string bttPageprimera_Internalname ;
      private string bttPageprimera_Jsonclick ;
      private string bttPageanterior_Internalname ;
      private string bttPageanterior_Jsonclick ;
      private string lblTextpaginado_Internalname ;
      private string bttPagesiguiente_Internalname ;
      private string bttPagesiguiente_Jsonclick ;
      private string bttPageultima_Internalname ;
      private string bttPageultima_Jsonclick ;
      private string divTable1_Internalname ;
      private string lblBtnadicionar_Internalname ;
      private string lblBtnadicionar_Caption ;
      private string lblBtnadicionar_Jsonclick ;
      private string lblBtnlistaractividades_Internalname ;
      private string lblBtnlistaractividades_Caption ;
      private string lblBtnlistaractividades_Jsonclick ;
      private string lblBtncargardesdeexcel_Internalname ;
      private string lblBtncargardesdeexcel_Caption ;
      private string lblBtncargardesdeexcel_Jsonclick ;
      private string lblBtnbuscar_Internalname ;
      private string lblBtnbuscar_Caption ;
      private string lblBtnbuscar_Jsonclick ;
      private string lblBtnlimpiar_Internalname ;
      private string lblBtnlimpiar_Caption ;
      private string lblBtnlimpiar_Jsonclick ;
      private string ROClassString ;
      private string lblTexthtml3_Caption ;
      private string GXCCtl ;
      private string A215CActDes ;
      private string AV37Pgmdesc ;
      private string lblTextblockpaginado_Caption ;
      private string lblTxttitulo_Caption ;
      /// <summary>
      /// Four-character form of the row index, appended to row control names, e.g. "CACTPRIO_0001"
      /// for the first row.
      /// </summary>
      private string sGXsfl_63_idx="0001" ;
      private string edtavIconos_Jsonclick ;
      private string edtCActCod_Jsonclick ;
      private string edtCActDes_Jsonclick ;
      private string edtActReqFullName_Jsonclick ;
      private string edtTareClieNom_Jsonclick ;
      private string edtCActFchIni_Jsonclick ;
      private string edtCActFchLim_Jsonclick ;
      private string edtCActResponsables_Jsonclick ;
      private string cmbCActPrio_Jsonclick ;
      private string edtCActNroResp_Jsonclick ;
      private string edtCActPorAva_Jsonclick ;
      private string edtCActPAvaEst_Jsonclick ;
      private string cmbCactEstado_Jsonclick ;
      private string edtavTotalregistros_Jsonclick ;
      private string edtavPageactual_Jsonclick ;
      private string edtavTotalpage_Jsonclick ;
      private DateTime AV26Fecha_Actividad ;
      private DateTime A221CActFchIni ;
      private DateTime A223CActFchLim ;
      private DateTime A219CActFchFin ;
      private DateTime A224CActFchRepr ;
      private bool entryPointCalled ;
      private bool wbErr ;
      private bool returnInSub ;
      private bool gx_refresh_fired ;
      private bool bGXsfl_63_Refreshing=false ;
      private bool n2FATCLICod ;
      private bool n5ActReqUseCod ;
      private bool n218CactEstado ;
      private bool n231CActPorAva ;
      private bool n232CActPrio ;
      private bool n221CActFchIni ;
      private bool n215CActDes ;
      private bool n229CActPAvaEst ;
      private bool n227CActNroResp ;
      private bool n219CActFchFin ;
      private bool n224CActFchRepr ;
      private bool toggleJsOutput ;
      private bool n173ActReqUseApeMat ;
      private bool n172ActReqUseApePat ;
      private bool n171ActReqUseNom ;
      private bool n311FATCLINom ;
      private bool n638TareClie ;
      /// <summary>
      /// Description filter value, sent as `vCACTDES` to REFRESH, LIMPIAR and the paging events.
      /// </summary>
      private string AV25CActDes ;
      private string AV34Val_CActCod ;
      private string A638TareClie ;
      private string A170ActReqFullName ;
      private string A639TareClieNom ;
      private string A233CActResponsables ;
      private string AV30AActDes ;
      private string AV8Iconos ;
      private GXWebForm Form ;
      /// <summary>
      /// The combo boxes are created by field initializers, so they exist before `initialize` runs
      /// and `init_web_controls` can fill them at any point.
      /// </summary>
      private GXCombobox cmbavCactprio=new GXCombobox() ;
      private GXCombobox cmbavCactestado=new GXCombobox() ;
      private GXCombobox cmbCActPrio=new GXCombobox() ;
      private GXCombobox cmbCactEstado=new GXCombobox() ;
      private GXWebGrid GridContainer ;
      private GXWebRow GridRow ;
      private GXWebColumn GridColumn ;
      private GXWebComponent WebComp_Component1 ;
      private GXWebComponent WebComp_Component2 ;
      /// <summary>
      /// Created in `initialize` with the query object and the two buffer groups.
      /// </summary>
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// `H000E6` buffers come in value/flag pairs for most columns; the declaration order matches
      /// the order in the provider's first `Object[]` entry.
      /// </summary>
      private string[] H000E6_A2FATCLICod ;
      private bool[] H000E6_n2FATCLICod ;
      private string[] H000E6_A6ActSupUseCod ;
      private string[] H000E6_A5ActReqUseCod ;
      private bool[] H000E6_n5ActReqUseCod ;
      private short[] H000E6_A218CactEstado ;
      private bool[] H000E6_n218CactEstado ;
      private short[] H000E6_A231CActPorAva ;
      private bool[] H000E6_n231CActPorAva ;
      private short[] H000E6_A232CActPrio ;
      private bool[] H000E6_n232CActPrio ;
      private DateTime[] H000E6_A223CActFchLim ;
      private DateTime[] H000E6_A221CActFchIni ;
      private bool[] H000E6_n221CActFchIni ;
      private string[] H000E6_A215CActDes ;
      private bool[] H000E6_n215CActDes ;
      private short[] H000E6_A229CActPAvaEst ;
      private bool[] H000E6_n229CActPAvaEst ;
      private short[] H000E6_A227CActNroResp ;
      private bool[] H000E6_n227CActNroResp ;
      private DateTime[] H000E6_A219CActFchFin ;
      private bool[] H000E6_n219CActFchFin ;
      private DateTime[] H000E6_A224CActFchRepr ;
      private bool[] H000E6_n224CActFchRepr ;
      private string[] H000E6_A173ActReqUseApeMat ;
      private bool[] H000E6_n173ActReqUseApeMat ;
      private string[] H000E6_A172ActReqUseApePat ;
      private bool[] H000E6_n172ActReqUseApePat ;
      private string[] H000E6_A171ActReqUseNom ;
      private bool[] H000E6_n171ActReqUseNom ;
      private string[] H000E6_A311FATCLINom ;
      private bool[] H000E6_n311FATCLINom ;
      private string[] H000E6_A638TareClie ;
      private bool[] H000E6_n638TareClie ;
      private string[] H000E6_A1CActCod ;
      /// <summary>
      /// One-element buffer for the second query entry given to `pr_default`.
      /// </summary>
      private long[] H000E11_AGRID_nRecordCount ;
      /// <summary>
      /// Session taken from the context in `initialize`.
      /// </summary>
      private IGxSession AV22WEBSESSION ;
      private GxHttpRequest AV5HttpRequest ;
      /// <summary>
      /// Two message lists created in `initialize`; both exist before any event runs.
      /// </summary>
      private msglist BackMsgLst ;
      private msglist LclMsgLst ;
   }

}
