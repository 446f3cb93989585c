/*
 * Serves a web page listing the TAREA rows where the session user is requester or supervisor,
 * filtered by description, client name, date, priority and status, starting at ten rows per page.
 * Each request runs webExecute in a fixed order: the start routine checks permission and restores
 * the filters from the session, a POST reads the filters and hidden paging state back and
 * dispatches the named button event, then the refresh routine saves the filters to the session and
 * recounts pages before the page and grid are written. Paging state lives in
 * GRID_nFirstRecordOnPage and AV10PageActual, which travel through hidden fields. The nested
 * data-store class builds the SQL for the paged row query and for its matching count query from
 * the same conditions.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
using GeneXus.WebControls;
namespace GeneXus.Programs
{
   public partial class wpact_tareas : GXDataArea
   {
      /// <summary>
      /// Positions the grid on its last page. The first record of that page is the count minus the
      /// remainder, or one full page back when the count divides evenly. With 10 rows per page, 23
      /// records give 23 - 3 = 20 (records 21 to 23), 30 records give 30 - 10 = 20, and 7 records
      /// fit on one page and give 0. Returns 0 in every case.
      /// </summary>
      protected short subgrid_lastpage( )
      {
         // The count query runs with the current filters and user code, so this is the same set
         // that the grid query pages through.
         GRID_nRecordCount = subGrid_fnc_Recordcount();
         if ( GRID_nRecordCount > subGrid_fnc_Recordsperpage( ) )
         {
            if ( GRID_nRecordCount % subGrid_fnc_Recordsperpage( ) == 0 )
            {
               GRID_nFirstRecordOnPage = GRID_nRecordCount-subGrid_fnc_Recordsperpage( );
            }
            else
            {
               GRID_nFirstRecordOnPage = GRID_nRecordCount-GRID_nRecordCount % subGrid_fnc_Recordsperpage( );
            }
         }
         else
         {
            GRID_nFirstRecordOnPage = 0;
         }
         // The new offset is written as a hidden field so that the next post reads it back in
         // STRUP0E0.
         GxWebStd.gx_hidden_field( context, "GRID_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRID_nFirstRecordOnPage), 15, 0, ".", "")));
         // The grid is reloaded at once, with the current filter values, only in full-Ajax mode;
         // otherwise the new offset takes effect when the page is next rendered.
         if ( isFullAjaxMode( ) )
         {
            gxgrGrid_refresh( subGrid_Rows, AV25CActDes, AV26Fecha_Actividad, AV31CActPrio, AV28CactEstado, AV29USECOD, AV27FATCLINom, AV10PageActual, AV34Val_CActCod) ;
         }
         send_integrity_footer_hashes( ) ;
         return 0 ;
      }

      /// <summary>
      /// Turns a 1-based page number into the zero-based offset of that page's first record: page 3
      /// at 10 rows gives 10 * (3 - 1) = 20. Zero or a negative page falls back to offset 0. S112
      /// reaches this from every paging button.
      /// </summary>
      protected int subgrid_gotopage( int nPageNo )
      {
         if ( nPageNo > 0 )
         {
            // No upper limit is applied here, so an offset past the last record makes the grid
            // query's OFFSET return an empty page.
            GRID_nFirstRecordOnPage = subGrid_fnc_Recordsperpage( )*(nPageNo-1);
         }
         else
         {
            GRID_nFirstRecordOnPage = 0;
         }
         GxWebStd.gx_hidden_field( context, "GRID_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRID_nFirstRecordOnPage), 15, 0, ".", "")));
         if ( isFullAjaxMode( ) )
         {
            gxgrGrid_refresh( subGrid_Rows, AV25CActDes, AV26Fecha_Actividad, AV31CActPrio, AV28CactEstado, AV29USECOD, AV27FATCLINom, AV10PageActual, AV34Val_CActCod) ;
         }
         send_integrity_footer_hashes( ) ;
         return 0 ;
      }

      /// <summary>
      /// Sets the program name and description that the start routine later uses for the audit
      /// entry, the not-authorized redirect and the title, so it runs before the start event. It
      /// also clears the context error code.
      /// </summary>
      protected void before_start_formulas( )
      {
         AV38Pgmname = "WPACT_TAREAS";
         AssignAttri("", false, "AV38Pgmname", AV38Pgmname);
         AV37Pgmdesc = "Lista de Tareas";
         AssignAttri("", false, "AV37Pgmdesc", AV37Pgmdesc);
         context.Gx_err = 0;
      }

      /// <summary>
      /// Runs first on every request: the start event loads the filters from the session, then a
      /// POST reads the posted values over them, so the posted filters win. The client name filter
      /// has no field on the form and keeps its session value. A value that fails validation is
      /// replaced by an empty or zero value, and wbErr is set so webExecute skips the button event;
      /// the refresh and the rendering still run.
      /// </summary>
      protected void STRUP0E0( )
      {
         before_start_formulas( ) ;
         // wbGlbDoneStart is 0 while the start event runs and 1 after it.
         context.wbGlbDoneStart = 0;
         /* Execute user event: E180E2 */
         E180E2 ();
         context.wbGlbDoneStart = 1;
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            /* Read saved values. */
            nRC_GXsfl_63 = (int)(context.localUtil.CToN( cgiGet( "nRC_GXsfl_63"), ".", ","));
            // The value written by send_integrity_footer_hashes on the previous response comes
            // back here.
            AV34Val_CActCod = cgiGet( "vVAL_CACTCOD");
            // The offset and end flag come back from the hidden fields written by
            // RenderHtmlCloseForm0E2, which is how paging survives between posts.
            GRID_nFirstRecordOnPage = (long)(context.localUtil.CToN( cgiGet( "GRID_nFirstRecordOnPage"), ".", ","));
            GRID_nEOF = (short)(context.localUtil.CToN( cgiGet( "GRID_nEOF"), ".", ","));
            // The posted page size replaces the 10 that the start event set, and it is echoed
            // straight back as a hidden field.
            subGrid_Rows = (int)(context.localUtil.CToN( cgiGet( "GRID_Rows"), ".", ","));
            GxWebStd.gx_hidden_field( context, "GRID_Rows", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrid_Rows), 6, 0, ".", "")));
            /* Read variables values. */
            AV25CActDes = cgiGet( edtavCactdes_Internalname);
            AssignAttri("", false, "AV25CActDes", AV25CActDes);
            // A date that does not parse is reported against the date field and focus moves there.
            // The filter then falls to DateTime.MinValue, which getDynamicStatement treats as no
            // date filter.
            if ( context.localUtil.VCDate( cgiGet( edtavFecha_actividad_Internalname), 2) == 0 )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_faildate", new   object[]  {"Fecha_Actividad"}), 1, "vFECHA_ACTIVIDAD");
               GX_FocusControl = edtavFecha_actividad_Internalname;
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               AV26Fecha_Actividad = DateTime.MinValue;
               AssignAttri("", false, "AV26Fecha_Actividad", context.localUtil.Format(AV26Fecha_Actividad, "99/99/9999"));
            }
            else
            {
               AV26Fecha_Actividad = context.localUtil.CToD( cgiGet( edtavFecha_actividad_Internalname), 2);
               AssignAttri("", false, "AV26Fecha_Actividad", context.localUtil.Format(AV26Fecha_Actividad, "99/99/9999"));
            }
            cmbavCactprio.Name = cmbavCactprio_Internalname;
            cmbavCactprio.CurrentValue = cgiGet( cmbavCactprio_Internalname);
            AV31CActPrio = (short)(NumberUtil.Val( cgiGet( cmbavCactprio_Internalname), "."));
            AssignAttri("", false, "AV31CActPrio", StringUtil.Str( (decimal)(AV31CActPrio), 1, 0));
            cmbavCactestado.Name = cmbavCactestado_Internalname;
            cmbavCactestado.CurrentValue = cgiGet( cmbavCactestado_Internalname);
            AV28CactEstado = (short)(NumberUtil.Val( cgiGet( cmbavCactestado_Internalname), "."));
            AssignAttri("", false, "AV28CactEstado", StringUtil.Str( (decimal)(AV28CactEstado), 1, 0));
            // The hidden record total is accepted only from 0 to 999999, the six digits it is
            // formatted with; outside that range it is reported and set to 0. The two page fields
            // below use 0 to 99999999 for their eight digits.
            if ( ( context.localUtil.CToN( cgiGet( edtavTotalregistros_Internalname), ".", ",") < Convert.ToDecimal( 0 )) || ( context.localUtil.CToN( cgiGet( edtavTotalregistros_Internalname), ".", ",") > Convert.ToDecimal( 999999 )) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "vTOTALREGISTROS");
               GX_FocusControl = edtavTotalregistros_Internalname;
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               AV17TotalRegistros = 0;
               AssignAttri("", false, "AV17TotalRegistros", StringUtil.LTrimStr( (decimal)(AV17TotalRegistros), 6, 0));
            }
            else
            {
               AV17TotalRegistros = (int)(context.localUtil.CToN( cgiGet( edtavTotalregistros_Internalname), ".", ","));
               AssignAttri("", false, "AV17TotalRegistros", StringUtil.LTrimStr( (decimal)(AV17TotalRegistros), 6, 0));
            }
            if ( ( context.localUtil.CToN( cgiGet( edtavPageactual_Internalname), ".", ",") < Convert.ToDecimal( 0 )) || ( context.localUtil.CToN( cgiGet( edtavPageactual_Internalname), ".", ",") > Convert.ToDecimal( 99999999 )) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "vPAGEACTUAL");
               GX_FocusControl = edtavPageactual_Internalname;
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               AV10PageActual = 0;
               AssignAttri("", false, "AV10PageActual", StringUtil.LTrimStr( (decimal)(AV10PageActual), 8, 0));
            }
            else
            {
               AV10PageActual = (int)(context.localUtil.CToN( cgiGet( edtavPageactual_Internalname), ".", ","));
               AssignAttri("", false, "AV10PageActual", StringUtil.LTrimStr( (decimal)(AV10PageActual), 8, 0));
            }
            if ( ( context.localUtil.CToN( cgiGet( edtavTotalpage_Internalname), ".", ",") < Convert.ToDecimal( 0 )) || ( context.localUtil.CToN( cgiGet( edtavTotalpage_Internalname), ".", ",") > Convert.ToDecimal( 99999999 )) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "vTOTALPAGE");
               GX_FocusControl = edtavTotalpage_Internalname;
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               AV16TotalPage = 0;
               AssignAttri("", false, "AV16TotalPage", StringUtil.LTrimStr( (decimal)(AV16TotalPage), 8, 0));
            }
            else
            {
               AV16TotalPage = (int)(context.localUtil.CToN( cgiGet( edtavTotalpage_Internalname), ".", ","));
               AssignAttri("", false, "AV16TotalPage", StringUtil.LTrimStr( (decimal)(AV16TotalPage), 8, 0));
            }
            /* Read subfile selected row values. */
            nGXsfl_63_idx = (int)(context.localUtil.CToN( cgiGet( subGrid_Internalname+"_ROW"), ".", ","));
            sGXsfl_63_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_63_idx), 4, 0), 4, "0");
            SubsflControlProps_632( ) ;
            // Row 0 means no row was posted, and the row attributes keep their current values.
            if ( nGXsfl_63_idx > 0 )
            {
               AV8Iconos = cgiGet( edtavIconos_Internalname);
               AssignAttri("", false, edtavIconos_Internalname, AV8Iconos);
               A1CActCod = cgiGet( edtCActCod_Internalname);
               A215CActDes = cgiGet( edtCActDes_Internalname);
               n215CActDes = false;
               A170ActReqFullName = cgiGet( edtActReqFullName_Internalname);
               A639TareClieNom = cgiGet( edtTareClieNom_Internalname);
               A221CActFchIni = context.localUtil.CToD( cgiGet( edtCActFchIni_Internalname), 2);
               n221CActFchIni = false;
               A223CActFchLim = context.localUtil.CToD( cgiGet( edtCActFchLim_Internalname), 2);
               A233CActResponsables = cgiGet( edtCActResponsables_Internalname);
               cmbCActPrio.Name = cmbCActPrio_Internalname;
               cmbCActPrio.CurrentValue = cgiGet( cmbCActPrio_Internalname);
               A232CActPrio = (short)(NumberUtil.Val( cgiGet( cmbCActPrio_Internalname), "."));
               n232CActPrio = false;
               A227CActNroResp = (short)(context.localUtil.CToN( cgiGet( edtCActNroResp_Internalname), ".", ","));
               n227CActNroResp = false;
               A231CActPorAva = (short)(context.localUtil.CToN( cgiGet( edtCActPorAva_Internalname), ".", ","));
               n231CActPorAva = false;
               A229CActPAvaEst = (short)(context.localUtil.CToN( cgiGet( edtCActPAvaEst_Internalname), ".", ","));
               n229CActPAvaEst = false;
               cmbCactEstado.Name = cmbCactEstado_Internalname;
               cmbCactEstado.CurrentValue = cgiGet( cmbCactEstado_Internalname);
               A218CactEstado = (short)(NumberUtil.Val( cgiGet( cmbCactEstado_Internalname), "."));
               n218CactEstado = false;
            }
            /* Read hidden variables. */
            GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
            // A changed description filter, compared with the value sent with the previous page,
            // sends the grid back to its first record, and the current page to page 1, so paging
            // never starts past the end of the new result set; the same rule applies to date,
            // priority and status below.
            if ( StringUtil.StrCmp(cgiGet( "GXH_vCACTDES"), AV25CActDes) != 0 )
            {
               GRID_nFirstRecordOnPage = 0;
               AV10PageActual = 1;
            }
            if ( context.localUtil.CToD( cgiGet( "GXH_vFECHA_ACTIVIDAD"), 2) != AV26Fecha_Actividad )
            {
               GRID_nFirstRecordOnPage = 0;
               AV10PageActual = 1;
            }
            if ( context.localUtil.CToN( cgiGet( "GXH_vCACTPRIO"), ".", ",") != Convert.ToDecimal( AV31CActPrio ) )
            {
               GRID_nFirstRecordOnPage = 0;
               AV10PageActual = 1;
            }
            if ( context.localUtil.CToN( cgiGet( "GXH_vCACTESTADO"), ".", ",") != Convert.ToDecimal( AV28CactEstado ) )
            {
               GRID_nFirstRecordOnPage = 0;
               AV10PageActual = 1;
            }
         }
         else
         {
            // A GET runs only the empty dynload_actions, so the filters stay as the start event
            // restored them from the session.
            dynload_actions( ) ;
         }
      }

      /// <summary>
      /// Runs the start event alone, without reading any posted values.
      /// </summary>
      protected void GXStart( )
      {
         /* Execute user event: E180E2 */
         E180E2 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// Start routine, run once per request from STRUP0E0 before posted values are read. It
      /// refuses users without the permission, prepares the button captions and the title, and
      /// restores the last filters from the session. It also hides the popup and the three counter
      /// fields. On a GET it counts the records, sets the paging and writes an audit entry.
      /// </summary>
      protected void E180E2( )
      {
         /* Start Routine */
         Form.Jscriptsrc.Add("static/dist/jquery-2.1.1.min.js");
         // The permission procedure gets a fixed action code. A false result sends the user to the
         // not-authorized page with the page description as its query string.
         if ( ! new pract_accion_permitida(context ).executeUdp(  "AC410000000") )
         {
            CallWebObject(formatLink("wpact_no_autorizado.aspx")+"?"+UrlEncode(StringUtil.RTrim(AV37Pgmdesc)));
            // The form is disabled after the redirect so nothing below can be posted, and the start
            // ends here, so a refused user is not audited as having entered.
            context.wjLocDisableFrm = 1;
            return  ;
         }
         lblBtnbuscar_Caption = "<div class=\"btn Btn_Mnt bottom-filtro\" title=\"Realizar búsqueda\"><i class=\"fa fa-icon fa-color-black fa-search\" aria-hidden=\"true\"></i></div>";
         AssignProp("", false, lblBtnbuscar_Internalname, "Caption", lblBtnbuscar_Caption, true);
         lblBtnlimpiar_Caption = "<div class=\"btn Btn_Mnt bottom-filtro\" title=\"Limpiar filtros de búsqueda\"><i class=\"fa fa-icon fa-color-black fa-eraser\" aria-hidden=\"true\"></i></div>";
         AssignProp("", false, lblBtnlimpiar_Internalname, "Caption", lblBtnlimpiar_Caption, true);
         // Builds the title markup from the description and fixed texts and returns it in
         // lblTxttitulo_Caption. The description is pushed to the client again right after.
         new prc_seg_gettitulo(context ).execute(  AV37Pgmdesc,  "Lista de Tareas.",  "Procesos de Registros",  "#",  "",  "",  "",  "",  "",  "",  "",  "",  "",  "",  "",  "",  AV37Pgmdesc, out  lblTxttitulo_Caption) ;
         AssignAttri("", false, "AV37Pgmdesc", AV37Pgmdesc);
         AssignProp("", false, lblTxttitulo_Internalname, "Caption", lblTxttitulo_Caption, true);
         // The session user code is the value that every grid and count query restricts by, as
         // requester or supervisor.
         AV29USECOD = AV22WEBSESSION.Get("SES_CODIGO_USUARIO");
         AssignAttri("", false, "AV29USECOD", AV29USECOD);
         lblBtnadicionar_Caption = "<div class=\"btn Btn_Mnt btn-primary\" title=\"Adicionar nuevo registro\"><i class=\"fa fa-icon fa-color-white fa-file-o\" aria-hidden=\"true\"></i> Adicionar</div>";
         AssignProp("", false, lblBtnadicionar_Internalname, "Caption", lblBtnadicionar_Caption, true);
         // The activities button gets a caption only when the task-count procedure returns 1 or
         // more. An empty caption makes WB0E0 leave the button out.
         if ( new pract_nro_tareas(context ).executeUdp( ) >= 1 )
         {
            lblBtnlistaractividades_Caption = "<div class=\"btn Btn_Mnt bg-orange\" title=\"Listar Actividades\"><i class=\"fa fa-icon fa-color-white fa-align-left\" aria-hidden=\"true\"></i> Actividades</div>";
            AssignProp("", false, lblBtnlistaractividades_Internalname, "Caption", lblBtnlistaractividades_Caption, true);
         }
         else
         {
            lblBtnlistaractividades_Caption = "";
            AssignProp("", false, lblBtnlistaractividades_Internalname, "Caption", lblBtnlistaractividades_Caption, true);
         }
         lblBtncargardesdeexcel_Caption = "<div class=\"btn Btn_Mnt btn-success\" title=\"Cargar desde un archivo excel\"><i class=\"fa fa-icon fa-color-white fa-file-excel-o\" aria-hidden=\"true\"></i> Cargar desde Excel</div>";
         AssignProp("", false, lblBtncargardesdeexcel_Internalname, "Caption", lblBtncargardesdeexcel_Caption, true);
         AV22WEBSESSION.Remove("SES_SDTACT_RESPONSABLE");
         // The filters come back from the session keys that E130E2 writes on every refresh, so
         // returning to the page shows the last search. A priority or status of 0 means no filter
         // in the query.
         AV25CActDes = AV22WEBSESSION.Get("SES_CActDes");
         AssignAttri("", false, "AV25CActDes", AV25CActDes);
         AV26Fecha_Actividad = context.localUtil.CToD( AV22WEBSESSION.Get("SES_Fecha_Actividad"), 2);
         AssignAttri("", false, "AV26Fecha_Actividad", context.localUtil.Format(AV26Fecha_Actividad, "99/99/9999"));
         AV31CActPrio = (short)(NumberUtil.Val( AV22WEBSESSION.Get("SES_CActPrio"), "."));
         AssignAttri("", false, "AV31CActPrio", StringUtil.Str( (decimal)(AV31CActPrio), 1, 0));
         AV27FATCLINom = AV22WEBSESSION.Get("SES_FATCLINom");
         AssignAttri("", false, "AV27FATCLINom", AV27FATCLINom);
         AV28CactEstado = (short)(NumberUtil.Val( AV22WEBSESSION.Get("SES_CactEstado"), "."));
         AssignAttri("", false, "AV28CactEstado", StringUtil.Str( (decimal)(AV28CactEstado), 1, 0));
         // The popup container starts hidden, and WB0E0 writes it only while this flag is not 0.
         divTable8_Visible = 0;
         AssignProp("", false, divTable8_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(divTable8_Visible), 5, 0), true);
         // Ten rows per page is the starting page size and the hidden GRID_Rows carries it into
         // later posts. The page-total arithmetic here and in E130E2 uses the literal 10.
         subGrid_Rows = 10;
         GxWebStd.gx_hidden_field( context, "GRID_Rows", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrid_Rows), 6, 0, ".", "")));
         // The three counters are still written by WB0E0, with the hidden setting, and STRUP0E0
         // reads their posted values for the total, the current page and the page total.
         edtavTotalregistros_Visible = 0;
         AssignProp("", false, edtavTotalregistros_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtavTotalregistros_Visible), 5, 0), true);
         edtavTotalpage_Visible = 0;
         AssignProp("", false, edtavTotalpage_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtavTotalpage_Visible), 5, 0), true);
         edtavPageactual_Visible = 0;
         AssignProp("", false, edtavPageactual_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtavPageactual_Visible), 5, 0), true);
         // Only a GET, the first load, sets up paging and writes the audit entry, so posts from
         // the page's own buttons add no further audit entries.
         if ( StringUtil.StrCmp(AV5HttpRequest.Method, "GET") == 0 )
         {
            AV17TotalRegistros = subGrid_fnc_Recordcount();
            AssignAttri("", false, "AV17TotalRegistros", StringUtil.LTrimStr( (decimal)(AV17TotalRegistros), 6, 0));
            // The page total is the count divided by 10, truncated, plus one for a partial page:
            // 23 records give 2 + 1 = 3 pages, 20 give 2, and 0 give 0.
            AV16TotalPage = (int)(AV17TotalRegistros/ (decimal)(10));
            AssignAttri("", false, "AV16TotalPage", StringUtil.LTrimStr( (decimal)(AV16TotalPage), 8, 0));
            if ( AV17TotalRegistros % 10 > 0 )
            {
               AV16TotalPage = AV16TotalPage+1;
               AssignAttri("", false, "AV16TotalPage", StringUtil.LTrimStr( (decimal)(AV16TotalPage), 8, 0));
            }
            // With no records the current page is 0, so the caption later reads "Página 0 de 0".
            if ( AV16TotalPage > 0 )
            {
               AV10PageActual = 1;
               AssignAttri("", false, "AV10PageActual", StringUtil.LTrimStr( (decimal)(AV10PageActual), 8, 0));
            }
            else
            {
               AV10PageActual = 0;
               AssignAttri("", false, "AV10PageActual", StringUtil.LTrimStr( (decimal)(AV10PageActual), 8, 0));
            }
            AV30AActDes = "Se ha ingresado a la ventana de Tareas";
            AV33AActUsu = AV22WEBSESSION.Get("SES_CODIGO_USUARIO");
            AV32AActUsuNom = AV22WEBSESSION.Get("SES_NOMBRE_USUARIO");
            // Writes the audit entry with the session user's code and name, the program name and
            // description, and a fixed entry text.
            new pract_guardar_auditoria(context ).executeSubmit(  AV33AActUsu,  AV32AActUsuNom,  AV38Pgmname,  AV37Pgmdesc,  AV30AActDes) ;
         }
         lblTexthtml3_Caption = "";
         AssignProp("", false, lblTexthtml3_Internalname, "Caption", lblTexthtml3_Caption, true);
         // The date-format procedure returns markup for the date field. It is appended to the
         // emptied lblTexthtml3 caption, which WB0E0 writes at the end of the page.
         new prc_get_formt_fecha(context ).execute(  edtavFecha_actividad_Internalname, out  GXt_char1) ;
         lblTexthtml3_Caption = lblTexthtml3_Caption + GXt_char1;
         AssignProp("", false, lblTexthtml3_Internalname, "Caption", lblTexthtml3_Caption, true);
      }

      /// <summary>
      /// 'LIMPIAR': empties the description and client filters, sets the date to DateTime.MinValue
      /// and sets priority and status to 0, which are the values getDynamicStatement treats as no
      /// filter. It stores these values in the session so that a later start restores the cleared
      /// state. The two combos are then given the zero value and sent again.
      /// </summary>
      protected void E120E2( )
      {
         AV25CActDes = "";
         AssignAttri("", false, "AV25CActDes", AV25CActDes);
         AV27FATCLINom = "";
         AssignAttri("", false, "AV27FATCLINom", AV27FATCLINom);
         AV26Fecha_Actividad = DateTime.MinValue;
         AssignAttri("", false, "AV26Fecha_Actividad", context.localUtil.Format(AV26Fecha_Actividad, "99/99/9999"));
         AV28CactEstado = 0;
         AssignAttri("", false, "AV28CactEstado", StringUtil.Str( (decimal)(AV28CactEstado), 1, 0));
         AV31CActPrio = 0;
         AssignAttri("", false, "AV31CActPrio", StringUtil.Str( (decimal)(AV31CActPrio), 1, 0));
         AV22WEBSESSION.Set("SES_CActDes", AV25CActDes);
         AssignAttri("", false, "AV25CActDes", AV25CActDes);
         AV22WEBSESSION.Set("SES_FATCLINom", AV27FATCLINom);
         AssignAttri("", false, "AV27FATCLINom", AV27FATCLINom);
         AV22WEBSESSION.Set("SES_Fecha_Actividad", StringUtil.Trim( context.localUtil.DToC( AV26Fecha_Actividad, 2, "/")));
         AV22WEBSESSION.Set("SES_CactEstado", StringUtil.Trim( StringUtil.Str( (decimal)(AV28CactEstado), 1, 0)));
         AV22WEBSESSION.Set("SES_CActPrio", StringUtil.Trim( StringUtil.Str( (decimal)(AV31CActPrio), 1, 0)));
         context.DoAjaxRefresh();
         cmbavCactestado.CurrentValue = StringUtil.Trim( StringUtil.Str( (decimal)(AV28CactEstado), 1, 0));
         AssignProp("", false, cmbavCactestado_Internalname, "Values", cmbavCactestado.ToJavascriptSource(), true);
         cmbavCactprio.CurrentValue = StringUtil.Trim( StringUtil.Str( (decimal)(AV31CActPrio), 1, 0));
         AssignProp("", false, cmbavCactprio_Internalname, "Values", cmbavCactprio.ToJavascriptSource(), true);
      }

      /// <summary>
      /// Grid load, run once per fetched row by RF0E2. It builds the actions cell with edit, view
      /// and delete links to tarea.aspx. Each link passes the task code and a mode (UPD, DSP, DLT),
      /// URL-encoded and joined by a comma. It then writes the row.
      /// </summary>
      private void E190E2( )
      {
         /* Grid_Load Routine */
         AV8Iconos = "<a href=\"" + formatLink("tarea.aspx") + "?" + UrlEncode(StringUtil.RTrim(A1CActCod)) + "," + UrlEncode(StringUtil.RTrim("UPD")) + "\"><span class=\"fa fa-width fa-icon fa-color-blue fa-pencil\" title=\"Editar el registro\"></span></a>";
         AssignAttri("", false, edtavIconos_Internalname, AV8Iconos);
         AV8Iconos = AV8Iconos + "<a href=\"" + formatLink("tarea.aspx") + "?" + UrlEncode(StringUtil.RTrim(A1CActCod)) + "," + UrlEncode(StringUtil.RTrim("DSP")) + "\"><span class=\"fa fa-width fa-icon fa-color-green fa-search\" title=\"Visualizar datos\"></span></a>";
         AssignAttri("", false, edtavIconos_Internalname, AV8Iconos);
         AV8Iconos = AV8Iconos + "<a href=\"" + formatLink("tarea.aspx") + "?" + UrlEncode(StringUtil.RTrim(A1CActCod)) + "," + UrlEncode(StringUtil.RTrim("DLT")) + "\"><span class=\"fa fa-width fa-icon fa-color-red fa-trash-o\" title=\"Eliminar el registro\"></span></a>";
         AssignAttri("", false, edtavIconos_Internalname, AV8Iconos);
         // A message left in the session under SES_MENSAJE_ALERT is shown with a success marker
         // and then blanked, so it appears with the first row loaded and only once.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV22WEBSESSION.Get("SES_MENSAJE_ALERT"))) )
         {
            GX_msglist.addItem(AV22WEBSESSION.Get("SES_MENSAJE_ALERT")+"[[success]]");
            AV22WEBSESSION.Set("SES_MENSAJE_ALERT", "");
         }
         /* Load Method */
         if ( wbStart != -1 )
         {
            wbStart = 63;
         }
         sendrow_632( ) ;
         // GRID_nCurrentRecord counts the rows sent in this load; RF0E2 resets it to 0.
         GRID_nCurrentRecord = GRID_nCurrentRecord+1;
         // RF0E2 sets bGXsfl_63_Refreshing for its whole loop, so this Ajax load is skipped for
         // rows written by RF0E2.
         if ( isFullAjaxMode( ) && ! bGXsfl_63_Refreshing )
         {
            DoAjaxLoad(63, GridRow);
         }
      }

      /// <summary>
      /// Refresh, run by webExecute after any event. It saves the current filters to the session,
      /// drops two session lists, recounts the records and recomputes the page total and both
      /// captions. gx_refresh_fired limits it to one run per request.
      /// </summary>
      protected void E130E2( )
      {
         if ( gx_refresh_fired )
         {
            return  ;
         }
         gx_refresh_fired = true;
         /* Refresh Routine */
         AV22WEBSESSION.Remove("SES_SDTLIS_COLABORADOR");
         AV22WEBSESSION.Remove("SES_SDTACT_RESPONSABLES");
         AV22WEBSESSION.Set("SES_CActDes", AV25CActDes);
         AssignAttri("", false, "AV25CActDes", AV25CActDes);
         AV22WEBSESSION.Set("SES_FATCLINom", AV27FATCLINom);
         AssignAttri("", false, "AV27FATCLINom", AV27FATCLINom);
         AV22WEBSESSION.Set("SES_Fecha_Actividad", StringUtil.Trim( context.localUtil.DToC( AV26Fecha_Actividad, 2, "/")));
         AV22WEBSESSION.Set("SES_CactEstado", StringUtil.Trim( StringUtil.Str( (decimal)(AV28CactEstado), 1, 0)));
         AV22WEBSESSION.Set("SES_CActPrio", StringUtil.Trim( StringUtil.Str( (decimal)(AV31CActPrio), 1, 0)));
         // The count uses the filters as they now stand, so after a search or a clear the total
         // and page count match the new result set.
         AV17TotalRegistros = subGrid_fnc_Recordcount();
         AssignAttri("", false, "AV17TotalRegistros", StringUtil.LTrimStr( (decimal)(AV17TotalRegistros), 6, 0));
         AV16TotalPage = (int)(AV17TotalRegistros/ (decimal)(10));
         AssignAttri("", false, "AV16TotalPage", StringUtil.LTrimStr( (decimal)(AV16TotalPage), 8, 0));
         if ( AV17TotalRegistros % 10 > 0 )
         {
            AV16TotalPage = AV16TotalPage+1;
            AssignAttri("", false, "AV16TotalPage", StringUtil.LTrimStr( (decimal)(AV16TotalPage), 8, 0));
         }
         // With the current page at 1 and 23 records, the two captions read "Página 1 de 3" and
         // "Página 1 de 3 | Total de registros 23".
         lblTextpaginado_Caption = "Página "+StringUtil.Trim( StringUtil.Str( (decimal)(AV10PageActual), 8, 0))+" de "+StringUtil.Trim( StringUtil.Str( (decimal)(AV16TotalPage), 8, 0));
         AssignProp("", false, lblTextpaginado_Internalname, "Caption", lblTextpaginado_Caption, true);
         lblTextblockpaginado_Caption = "Página "+StringUtil.Trim( StringUtil.Str( (decimal)(AV10PageActual), 8, 0))+" de "+StringUtil.Trim( StringUtil.Str( (decimal)(AV16TotalPage), 8, 0))+" | Total de registros "+StringUtil.Trim( StringUtil.Str( (decimal)(AV17TotalRegistros), 6, 0));
         AssignProp("", false, lblTextblockpaginado_Internalname, "Caption", lblTextblockpaginado_Caption, true);
      }

      /// <summary>
      /// 'PAGE PRIMERA': asks S112 for page 1.
      /// </summary>
      protected void E140E2( )
      {
         AV11PageNro = 1;
         AssignAttri("", false, "AV11PageNro", StringUtil.LTrimStr( (decimal)(AV11PageNro), 8, 0));
         S112 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// 'PAGE ANTERIOR': goes one page back from the current page, kept at 1 or above, so page 1
      /// stays on 1.
      /// </summary>
      protected void E150E2( )
      {
         /* Previous_Click Routine */
         AV11PageNro = AV10PageActual-1;
         AssignAttri("", false, "AV11PageNro", StringUtil.LTrimStr( (decimal)(AV11PageNro), 8, 0));
         if ( AV11PageNro < 1 )
         {
            AV11PageNro = 1;
            AssignAttri("", false, "AV11PageNro", StringUtil.LTrimStr( (decimal)(AV11PageNro), 8, 0));
         }
         S112 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// 'PAGE SIGUIENTE': goes one page on, kept at the page total or below. On page 3 of 3 it
      /// gives 4, which is clamped back to 3. With 0 pages the result is 0, which subgrid_gotopage
      /// turns into offset 0.
      /// </summary>
      protected void E160E2( )
      {
         /* Next_Click Routine */
         AV11PageNro = AV10PageActual+1;
         AssignAttri("", false, "AV11PageNro", StringUtil.LTrimStr( (decimal)(AV11PageNro), 8, 0));
         if ( AV11PageNro > AV16TotalPage )
         {
            AV11PageNro = AV16TotalPage;
            AssignAttri("", false, "AV11PageNro", StringUtil.LTrimStr( (decimal)(AV11PageNro), 8, 0));
         }
         S112 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// 'PAGE ULTIMA': goes to the page total posted back from the hidden counter.
      /// </summary>
      protected void E170E2( )
      {
         /* Last_Click Routine */
         AV11PageNro = AV16TotalPage;
         AssignAttri("", false, "AV11PageNro", StringUtil.LTrimStr( (decimal)(AV11PageNro), 8, 0));
         S112 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// Constructor for a top-level request: creates a new context and marks the page as main.
      /// </summary>
      public wpact_tareas( )
      {
         context = new GxContext(  );
         IsMain = true;
      }

      /// <summary>
      /// Constructor for a call from another program: shares the caller's context and is not main.
      /// </summary>
      public wpact_tareas( GxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// Request entry. Properties and controls are set up first, then STRUP0E0 runs the start
      /// event and reads posted values, then the posted button event runs. After that comes either
      /// the pending redirect or the refresh and the full page output. The refresh follows the
      /// event so that the counts and captions reflect what the event changed.
      /// </summary>
      public override void webExecute( )
      {
         initialize_properties( ) ;
         init_web_controls( ) ;
         STRUP0E0( ) ;
         // A post runs the event it names, unless its values were refused.
         if ( ! context.WillRedirect( ) && ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 ) && ! wbErr )
         {
            EVT0E2( ) ;
         }
         // A redirect set by the start routine or by an event ends the request here, before any
         // HTML is written.
         if ( context.WillRedirect( ) )
         {
            context.Redirect( context.wjLoc);
            return  ;
         }
         /* Execute Refresh event: E130E2 */
         E130E2 ();
         RenderHtmlHeaders( ) ;
         WB0E0( ) ;
         RenderHtmlCloseForm0E2( ) ;
      }

      protected void EVT0E2( )
      {
         // A posted event reads E'NAME'. ; 'REFRESH' (the search) needs nothing beyond the refresh that
         // follows every event.
         sEvt = cgiGet( "_EventName");
         // Anything not shaped as E...dot is ignored, so such a post still refreshes and renders
         // the page. Stripping the first and last characters leaves the quoted name: "E'LIMPIAR'."
         // gives "'LIMPIAR'". A name with no matching case does nothing.
         if ( ! sEvt.StartsWith( "E") || ! sEvt.EndsWith( ".") )
         {
            return  ;
         }
         switch ( sEvt.Substring( 1, sEvt.Length-2) )
         {
            case "'LIMPIAR'" :
               dynload_actions( ) ;
               /* Execute user event: E120E2 */
               E120E2 ();
               break;
            case "'PAGE PRIMERA'" :
               dynload_actions( ) ;
               /* Execute user event: E140E2 */
               E140E2 ();
               break;
            case "'PAGE ANTERIOR'" :
               dynload_actions( ) ;
               /* Execute user event: E150E2 */
               E150E2 ();
               break;
            case "'PAGE SIGUIENTE'" :
               dynload_actions( ) ;
               /* Execute user event: E160E2 */
               E160E2 ();
               break;
            case "'PAGE ULTIMA'" :
               dynload_actions( ) ;
               /* Execute user event: E170E2 */
               E170E2 ();
               break;
            case "'ADICIONAR TAREA'" :
               dynload_actions( ) ;
               /* Execute user event: E200E1 */
               E200E1 ();
               break;
            case "'LISTA DE ACTIVIDADES'" :
               dynload_actions( ) ;
               /* Execute user event: E210E1 */
               E210E1 ();
               break;
            case "'CARGAR DESDE EXCEL'" :
               dynload_actions( ) ;
               /* Execute user event: E220E1 */
               E220E1 ();
               break;
            case "'CLOSEPOPUP'" :
               dynload_actions( ) ;
               /* Execute user event: E110E1 */
               E110E1 ();
               break;
         }
      }

      /// <summary>
      /// Left empty; each event case calls it before its handler.
      /// </summary>
      protected void dynload_actions( )
      {
         /* End function dynload_actions */
      }

      /// <summary>
      /// Writes the document head with the form caption and raw header markup and one script tag
      /// per registered script. It then opens the form that posts back to this page;
      /// RenderHtmlCloseForm0E2 closes it.
      /// </summary>
      protected void RenderHtmlHeaders( )
      {
         context.WriteHtmlText( "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>"+Form.Caption+"</title>"+Form.Headerrawhtml);
         foreach ( string sScript in Form.Jscriptsrc )
         {
            context.WriteHtmlText( "<script src=\""+sScript+"\"></script>");
         }
         context.WriteHtmlText( "</head><body class=\""+context.Theme+"\"><form id=\""+Form.Internalname+"\" method=\"post\" action=\"wpact_tareas.aspx\">");
      }

      /// <summary>
      /// Writes the page body in display order: the title, the filter row with search and clear
      /// buttons, the action buttons and the paging summary. Next come the grid with its rows from
      /// RF0E2, the three counter fields, the paging buttons, the popup when visible and the
      /// date-format markup. Each button's last argument is the event name that EVT0E2 matches on a
      /// post.
      /// </summary>
      protected void WB0E0( )
      {
         context.WriteHtmlText( "<div id=\""+divMaintable_Internalname+"\">");
         GxWebStd.gx_label_ctrl( context, lblTxttitulo_Internalname, lblTxttitulo_Caption);
         context.WriteHtmlText( "<table id=\""+tblTable5_Internalname+"\"><tr><td>Descripción ");
         GxWebStd.gx_single_line_edit( context, edtavCactdes_Internalname, AV25CActDes, 1, GX_FocusControl);
         context.WriteHtmlText( "</td><td>Fecha ");
         GxWebStd.gx_single_line_edit( context, edtavFecha_actividad_Internalname, context.localUtil.Format(AV26Fecha_Actividad, "99/99/9999"), 1, GX_FocusControl);
         context.WriteHtmlText( "</td><td>Prioridad ");
         cmbavCactprio.CurrentValue = StringUtil.Trim( StringUtil.Str( (decimal)(AV31CActPrio), 1, 0));
         GxWebStd.gx_combobox_ctrl1( context, cmbavCactprio, cmbavCactprio_Internalname, GX_FocusControl);
         context.WriteHtmlText( "</td><td>Estado ");
         cmbavCactestado.CurrentValue = StringUtil.Trim( StringUtil.Str( (decimal)(AV28CactEstado), 1, 0));
         GxWebStd.gx_combobox_ctrl1( context, cmbavCactestado, cmbavCactestado_Internalname, GX_FocusControl);
         context.WriteHtmlText( "</td><td>");
         GxWebStd.gx_button_ctrl( context, lblBtnbuscar_Internalname, lblBtnbuscar_Caption, "'REFRESH'");
         GxWebStd.gx_button_ctrl( context, lblBtnlimpiar_Internalname, lblBtnlimpiar_Caption, "'LIMPIAR'");
         context.WriteHtmlText( "</td></tr></table><div id=\""+divTable1_Internalname+"\">");
         GxWebStd.gx_button_ctrl( context, lblBtnadicionar_Internalname, lblBtnadicionar_Caption, "'ADICIONAR TAREA'");
         if ( ! String.IsNullOrEmpty(lblBtnlistaractividades_Caption) )
         {
            GxWebStd.gx_button_ctrl( context, lblBtnlistaractividades_Internalname, lblBtnlistaractividades_Caption, "'LISTA DE ACTIVIDADES'");
         }
         GxWebStd.gx_button_ctrl( context, lblBtncargardesdeexcel_Internalname, lblBtncargardesdeexcel_Caption, "'CARGAR DESDE EXCEL'");
         context.WriteHtmlText( "</div>");
         GxWebStd.gx_label_ctrl( context, lblTextblockpaginado_Internalname, lblTextblockpaginado_Caption);
         context.WriteHtmlText( "<table id=\""+subGrid_Internalname+"\" class=\""+subGrid_Class+"\"><tr><th></th><th>Código</th><th>Descripción</th><th>Solicitante</th><th>Cliente</th><th>Fecha Inicio</th><th>Fecha Límite</th><th>Responsables</th><th>Prioridad</th><th>Nro. Resp.</th><th>% Avance</th><th>% Avance Est.</th><th>Estado</th></tr>");
         // The grid rows are fetched and written here, during rendering, so the query sees the
         // final filter and offset values after the event has run.
         RF0E2( ) ;
         context.WriteHtmlText( "</table>");
         GxWebStd.gx_single_line_edit( context, edtavTotalregistros_Internalname, StringUtil.LTrimStr( (decimal)(AV17TotalRegistros), 6, 0), edtavTotalregistros_Visible, GX_FocusControl);
         GxWebStd.gx_single_line_edit( context, edtavPageactual_Internalname, StringUtil.LTrimStr( (decimal)(AV10PageActual), 8, 0), edtavPageactual_Visible, GX_FocusControl);
         GxWebStd.gx_single_line_edit( context, edtavTotalpage_Internalname, StringUtil.LTrimStr( (decimal)(AV16TotalPage), 8, 0), edtavTotalpage_Visible, GX_FocusControl);
         GxWebStd.gx_button_ctrl( context, bttPageprimera_Internalname, "Primera", "'PAGE PRIMERA'");
         GxWebStd.gx_button_ctrl( context, bttPageanterior_Internalname, "Anterior", "'PAGE ANTERIOR'");
         GxWebStd.gx_label_ctrl( context, lblTextpaginado_Internalname, lblTextpaginado_Caption);
         GxWebStd.gx_button_ctrl( context, bttPagesiguiente_Internalname, "Siguiente", "'PAGE SIGUIENTE'");
         GxWebStd.gx_button_ctrl( context, bttPageultima_Internalname, "Última", "'PAGE ULTIMA'");
         if ( divTable8_Visible != 0 )
         {
            context.WriteHtmlText( "<div id=\""+divTable8_Internalname+"\">");
            GxWebStd.gx_button_ctrl( context, lblTextblock5_Internalname, "Cerrar", "'CLOSEPOPUP'");
            context.WriteHtmlText( "</div>");
         }
         GxWebStd.gx_label_ctrl( context, lblTexthtml3_Internalname, lblTexthtml3_Caption);
         context.WriteHtmlText( "</div>");
      }

      /// <summary>
      /// Closes the form. It writes the message list, then the hidden fields the next post reads
      /// back (paging offset, end flag, row count and the filter values the grid was loaded with),
      /// then the remaining hidden fields and the closing tags.
      /// </summary>
      protected void RenderHtmlCloseForm0E2( )
      {
         GxWebStd.gx_msg_list( context);
         GxWebStd.gx_hidden_field( context, "GRID_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRID_nFirstRecordOnPage), 15, 0, ".", "")));
         GxWebStd.gx_hidden_field( context, "GRID_nEOF", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRID_nEOF), 1, 0, ".", "")));
         // nRC_GXsfl_63 holds the number of rows RF0E2 wrote, and it comes back in STRUP0E0.
         GxWebStd.gx_hidden_field( context, "nRC_GXsfl_63", StringUtil.LTrim( StringUtil.NToC( (decimal)(nRC_GXsfl_63), 8, 0, ".", "")));
         // The filter values the grid was loaded with; a post that changes one starts the grid again.
         GxWebStd.gx_hidden_field( context, "GXH_vCACTDES", AV25CActDes);
         GxWebStd.gx_hidden_field( context, "GXH_vFECHA_ACTIVIDAD", context.localUtil.Format(AV26Fecha_Actividad, "99/99/9999"));
         GxWebStd.gx_hidden_field( context, "GXH_vCACTPRIO", StringUtil.Str( (decimal)(AV31CActPrio), 1, 0));
         GxWebStd.gx_hidden_field( context, "GXH_vCACTESTADO", StringUtil.Str( (decimal)(AV28CactEstado), 1, 0));
         send_integrity_footer_hashes( ) ;
         SendCloseFormHiddens( ) ;
         context.WriteHtmlText( "</form></body></html>");
      }

      protected void send_integrity_footer_hashes( )
      {
         // The hashed variable goes back with the form; nothing in this program signs it.
         GxWebStd.gx_hidden_field( context, "vVAL_CACTCOD", StringUtil.RTrim( AV34Val_CActCod));
      }

      /// <summary>
      /// Loads one page of the grid. Cursor 0 runs with the filters and the user code, with
      /// GRID_nFirstRecordOnPage as OFFSET and the page size as LIMIT. Each row is copied from the
      /// result buffers into the row attributes, given its derived values and passed to E190E2 to
      /// be written. Row numbering restarts at 1 ("0001") so the control names match what STRUP0E0
      /// reads.
      /// </summary>
      protected void RF0E2( )
      {
         nGXsfl_63_idx = 1;
         sGXsfl_63_idx = "0001";
         SubsflControlProps_632( ) ;
         bGXsfl_63_Refreshing = true;
         GRID_nCurrentRecord = 0;
         // dynParam receives the raw filter values in the same order as getDynamicStatement's
         // dynConstraints, which decide which conditions the statement includes; only then is the
         // statement executed.
         pr_default.dynParam(0, new Object[]{ AV25CActDes, AV27FATCLINom, AV26Fecha_Actividad, AV31CActPrio, AV28CactEstado });
         // The description filter becomes a contains pattern after trailing blanks are removed:
         // "revis" gives "%revis%".
         lV25CActDes = "%" + StringUtil.RTrim( AV25CActDes) + "%";
         /* Using cursor H000E6 */
         pr_default.execute(0, new Object[] {lV25CActDes, AV27FATCLINom, AV26Fecha_Actividad, AV31CActPrio, AV28CactEstado, AV29USECOD, GRID_nFirstRecordOnPage, subGrid_fnc_Recordsperpage( )});
         // Status 101 marks the end of the result set. An empty page skips the loop and leaves
         // nRC_GXsfl_63 at 0.
         while ( pr_default.getStatus(0) != 101 )
         {
            A2FATCLICod = H000E6_A2FATCLICod[0];
            n2FATCLICod = H000E6_n2FATCLICod[0];
            A6ActSupUseCod = H000E6_A6ActSupUseCod[0];
            A5ActReqUseCod = H000E6_A5ActReqUseCod[0];
            n5ActReqUseCod = H000E6_n5ActReqUseCod[0];
            A218CactEstado = H000E6_A218CactEstado[0];
            n218CactEstado = H000E6_n218CactEstado[0];
            A231CActPorAva = H000E6_A231CActPorAva[0];
            n231CActPorAva = H000E6_n231CActPorAva[0];
            A232CActPrio = H000E6_A232CActPrio[0];
            n232CActPrio = H000E6_n232CActPrio[0];
            A223CActFchLim = H000E6_A223CActFchLim[0];
            A221CActFchIni = H000E6_A221CActFchIni[0];
            n221CActFchIni = H000E6_n221CActFchIni[0];
            A215CActDes = H000E6_A215CActDes[0];
            n215CActDes = H000E6_n215CActDes[0];
            A229CActPAvaEst = H000E6_A229CActPAvaEst[0];
            n229CActPAvaEst = H000E6_n229CActPAvaEst[0];
            A227CActNroResp = H000E6_A227CActNroResp[0];
            n227CActNroResp = H000E6_n227CActNroResp[0];
            A219CActFchFin = H000E6_A219CActFchFin[0];
            n219CActFchFin = H000E6_n219CActFchFin[0];
            A224CActFchRepr = H000E6_A224CActFchRepr[0];
            n224CActFchRepr = H000E6_n224CActFchRepr[0];
            A173ActReqUseApeMat = H000E6_A173ActReqUseApeMat[0];
            n173ActReqUseApeMat = H000E6_n173ActReqUseApeMat[0];
            A172ActReqUseApePat = H000E6_A172ActReqUseApePat[0];
            n172ActReqUseApePat = H000E6_n172ActReqUseApePat[0];
            A171ActReqUseNom = H000E6_A171ActReqUseNom[0];
            n171ActReqUseNom = H000E6_n171ActReqUseNom[0];
            A311FATCLINom = H000E6_A311FATCLINom[0];
            n311FATCLINom = H000E6_n311FATCLINom[0];
            A638TareClie = H000E6_A638TareClie[0];
            n638TareClie = H000E6_n638TareClie[0];
            A1CActCod = H000E6_A1CActCod[0];
            // The requester's full name joins the first name and both surnames, trimming at each
            // step so that empty parts leave no extra spaces: "Ana", "" and "Diaz" give "Ana
            // Diaz".
            A170ActReqFullName = StringUtil.Trim( StringUtil.Trim( StringUtil.Trim( A171ActReqUseNom) + " " + StringUtil.Trim( A172ActReqUseApePat)) + " " + StringUtil.Trim( A173ActReqUseApeMat));
            // A task linked to a client record shows that client's name from the join; otherwise
            // the free-text client stored on the task is shown.
            if ( ! n2FATCLICod )
            {
               A639TareClieNom = A311FATCLINom;
            }
            else
            {
               A639TareClieNom = A638TareClie;
            }
            // The responsibles text comes from a procedure run once per row, keyed by the task
            // code.
            new pract_responsables(context ).execute(  A1CActCod, out  A233CActResponsables) ;
            /* Execute user event: E190E2 */
            E190E2 ();
            pr_default.readNext(0);
         }
         pr_default.close(0);
         // The index ends one past the last row written: ten rows leave it at 11, so the count is
         // 10.
         nRC_GXsfl_63 = nGXsfl_63_idx-1;
         bGXsfl_63_Refreshing = false;
      }

      /// <summary>
      /// Names each grid control with the current row suffix, so row 12 gives "CACTDES_0012". It
      /// must run after each change of the row index so that reads and writes use the right row's
      /// names.
      /// </summary>
      protected void SubsflControlProps_632( )
      {
         edtavIconos_Internalname = "vICONOS_"+sGXsfl_63_idx;
         edtCActCod_Internalname = "CACTCOD_"+sGXsfl_63_idx;
         edtCActDes_Internalname = "CACTDES_"+sGXsfl_63_idx;
         edtActReqFullName_Internalname = "ACTREQFULLNAME_"+sGXsfl_63_idx;
         edtTareClieNom_Internalname = "TARECLIENOM_"+sGXsfl_63_idx;
         edtCActFchIni_Internalname = "CACTFCHINI_"+sGXsfl_63_idx;
         edtCActFchLim_Internalname = "CACTFCHLIM_"+sGXsfl_63_idx;
         edtCActResponsables_Internalname = "CACTRESPONSABLES_"+sGXsfl_63_idx;
         cmbCActPrio_Internalname = "CACTPRIO_"+sGXsfl_63_idx;
         edtCActNroResp_Internalname = "CACTNRORESP_"+sGXsfl_63_idx;
         edtCActPorAva_Internalname = "CACTPORAVA_"+sGXsfl_63_idx;
         edtCActPAvaEst_Internalname = "CACTPAVAEST_"+sGXsfl_63_idx;
         cmbCactEstado_Internalname = "CACTESTADO_"+sGXsfl_63_idx;
      }

      /// <summary>
      /// Writes one table row from the row attributes, then advances the row index and the control
      /// names for the next row. Dates use the 99/99/9999 format, and the priority and status cells
      /// carry both the code and the combo's description for it.
      /// </summary>
      protected void sendrow_632( )
      {
         context.WriteHtmlText( "<tr>");
         GxWebStd.gx_grid_cell( context, edtavIconos_Internalname, AV8Iconos, AV8Iconos);
         GxWebStd.gx_grid_cell( context, edtCActCod_Internalname, A1CActCod, null);
         GxWebStd.gx_grid_cell( context, edtCActDes_Internalname, A215CActDes, null);
         GxWebStd.gx_grid_cell( context, edtActReqFullName_Internalname, A170ActReqFullName, null);
         GxWebStd.gx_grid_cell( context, edtTareClieNom_Internalname, A639TareClieNom, null);
         GxWebStd.gx_grid_cell( context, edtCActFchIni_Internalname, context.localUtil.Format(A221CActFchIni, "99/99/9999"), null);
         GxWebStd.gx_grid_cell( context, edtCActFchLim_Internalname, context.localUtil.Format(A223CActFchLim, "99/99/9999"), null);
         GxWebStd.gx_grid_cell( context, edtCActResponsables_Internalname, A233CActResponsables, null);
         GxWebStd.gx_grid_cell( context, cmbCActPrio_Internalname, StringUtil.Trim( StringUtil.Str( (decimal)(A232CActPrio), 1, 0)), cmbCActPrio.getDescription( StringUtil.Trim( StringUtil.Str( (decimal)(A232CActPrio), 1, 0))));
         GxWebStd.gx_grid_cell( context, edtCActNroResp_Internalname, StringUtil.LTrimStr( (decimal)(A227CActNroResp), 4, 0), null);
         GxWebStd.gx_grid_cell( context, edtCActPorAva_Internalname, StringUtil.LTrimStr( (decimal)(A231CActPorAva), 4, 0), null);
         GxWebStd.gx_grid_cell( context, edtCActPAvaEst_Internalname, StringUtil.LTrimStr( (decimal)(A229CActPAvaEst), 4, 0), null);
         GxWebStd.gx_grid_cell( context, cmbCactEstado_Internalname, StringUtil.Trim( StringUtil.Str( (decimal)(A218CactEstado), 1, 0)), cmbCactEstado.getDescription( StringUtil.Trim( StringUtil.Str( (decimal)(A218CactEstado), 1, 0))));
         context.WriteHtmlText( "</tr>");
         nGXsfl_63_idx = nGXsfl_63_idx+1;
         sGXsfl_63_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_63_idx), 4, 0), 4, "0");
         SubsflControlProps_632( ) ;
      }

      /// <summary>
      /// Counts all matching rows with cursor 1, using the same filters and user code as RF0E2 but
      /// no paging. The result is kept in GRID_nRecordCount and returned as an int. It builds
      /// lV25CActDes itself, so it gives the same result whether it runs before or after RF0E2.
      /// </summary>
      protected int subGrid_fnc_Recordcount( )
      {
         pr_default.dynParam(1, new Object[]{ AV25CActDes, AV27FATCLINom, AV26Fecha_Actividad, AV31CActPrio, AV28CactEstado });
         lV25CActDes = "%" + StringUtil.RTrim( AV25CActDes) + "%";
         /* Using cursor H000E11 */
         pr_default.execute(1, new Object[] {lV25CActDes, AV27FATCLINom, AV26Fecha_Actividad, AV31CActPrio, AV28CactEstado, AV29USECOD});
         GRID_nRecordCount = H000E11_AGRID_nRecordCount[0];
         pr_default.close(1);
         return (int)(GRID_nRecordCount) ;
      }

      /// <summary>
      /// The page size is subGrid_Rows: 10 from the start routine, or the value posted in
      /// GRID_Rows.
      /// </summary>
      protected int subGrid_fnc_Recordsperpage( )
      {
         return subGrid_Rows ;
      }

      /// <summary>
      /// Reloads the grid from the values passed in. The parameters shadow the fields of the same
      /// names, so each one is copied through this. before RF0E2 reads the fields.
      /// </summary>
      protected void gxgrGrid_refresh( int subGrid_Rows ,
                                       string AV25CActDes ,
                                       DateTime AV26Fecha_Actividad ,
                                       short AV31CActPrio ,
                                       short AV28CactEstado ,
                                       string AV29USECOD ,
                                       string AV27FATCLINom ,
                                       int AV10PageActual ,
                                       string AV34Val_CActCod )
      {
         this.subGrid_Rows = subGrid_Rows;
         this.AV25CActDes = AV25CActDes;
         this.AV26Fecha_Actividad = AV26Fecha_Actividad;
         this.AV31CActPrio = AV31CActPrio;
         this.AV28CactEstado = AV28CactEstado;
         this.AV29USECOD = AV29USECOD;
         this.AV27FATCLINom = AV27FATCLINom;
         this.AV10PageActual = AV10PageActual;
         this.AV34Val_CActCod = AV34Val_CActCod;
         RF0E2( ) ;
         send_integrity_footer_hashes( ) ;
      }

      /// <summary>
      /// 'PAGINAR': makes AV11PageNro the current page, moves the grid offset to it and rewrites
      /// both paging captions with the page total from the last count.
      /// </summary>
      protected void S112( )
      {
         /* 'PAGINAR' Routine */
         returnInSub = false;
         AV10PageActual = AV11PageNro;
         AssignAttri("", false, "AV10PageActual", StringUtil.LTrimStr( (decimal)(AV10PageActual), 8, 0));
         subgrid_gotopage( AV11PageNro) ;
         lblTextpaginado_Caption = "Página "+StringUtil.Trim( StringUtil.Str( (decimal)(AV10PageActual), 8, 0))+" de "+StringUtil.Trim( StringUtil.Str( (decimal)(AV16TotalPage), 8, 0));
         AssignProp("", false, lblTextpaginado_Internalname, "Caption", lblTextpaginado_Caption, true);
         lblTextblockpaginado_Caption = "Página "+StringUtil.Trim( StringUtil.Str( (decimal)(AV10PageActual), 8, 0))+" de "+StringUtil.Trim( StringUtil.Str( (decimal)(AV16TotalPage), 8, 0))+" | Total de registros "+StringUtil.Trim( StringUtil.Str( (decimal)(AV17TotalRegistros), 6, 0));
         AssignProp("", false, lblTextblockpaginado_Internalname, "Caption", lblTextblockpaginado_Caption, true);
      }

      /// <summary>
      /// Opens the task form in insert mode ("INS"), passing AV34Val_CActCod as the code, and
      /// disables this form.
      /// </summary>
      protected void E200E1( )
      {
         /* 'Adicionar Tarea' Routine */
         CallWebObject(formatLink("tarea.aspx") + "?" + UrlEncode(StringUtil.RTrim(AV34Val_CActCod)) + "," + UrlEncode(StringUtil.RTrim("INS")));
         context.wjLocDisableFrm = 1;
      }

      /// <summary>
      /// Opens the activities list page and disables this form.
      /// </summary>
      protected void E210E1( )
      {
         /* 'Lista de Actividades' Routine */
         CallWebObject(formatLink("wpact_actividades.aspx") );
         context.wjLocDisableFrm = 1;
      }

      /// <summary>
      /// Opens the Excel load page and disables this form.
      /// </summary>
      protected void E220E1( )
      {
         /* 'Cargar desde Excel' Routine */
         CallWebObject(formatLink("wpact_cargar_excel.aspx") );
         context.wjLocDisableFrm = 1;
      }

      /// <summary>
      /// Hides the popup container again; WB0E0 leaves it out while it is hidden.
      /// </summary>
      protected void E110E1( )
      {
         /* 'ClosePopUp' Routine */
         divTable8_Visible = 0;
         AssignProp("", false, divTable8_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(divTable8_Visible), 5, 0), true);
      }
   }

   /// <summary>
   /// Data-store helper for the page. It builds cursor 0 (one page of task rows) and cursor 1
   /// (their count) on the same joins and conditions, declares their parameters and copies result
   /// columns into the buffers.
   /// </summary>
   public class wpact_tareas__default : DataStoreHelperBase
   {
      /// <summary>
      /// Tasks are left-joined to their requester user and to their client record, so tasks without
      /// either are still listed, with null columns.
      /// </summary>
      private const string sFrom = " FROM ((TAREA T1 LEFT JOIN USUARIO T2 ON T2.UseCod = T1.ActReqUseCod) LEFT JOIN FATCLI T3 ON T3.FATCLICod = T1.FATCLICod)";

      /// <summary>
      /// Both cursors take the same conditions, each only when its filter is set; the user condition
      /// always applies. dynConstraints are the description, client name, date, priority and status.
      /// </summary>
      public override Object[] getDynamicStatement( int cursor ,
                                                    GxContext context ,
                                                    Object[] dynConstraints )
      {
         // Holds one flag per cursor parameter: 8 for cursor 0 (six filter and user values plus
         // offset and limit) and 6 for cursor 1. A filter left out of the WHERE gets 1, while the
         // user and paging entries stay 0 because their conditions are always present.
         short[] GXv_int = new short[(cursor==0) ? 8 : 6];
         // The user code appears twice in the condition but is bound as one named parameter.
         string sWhereString = " WHERE (T1.ActReqUseCod = @AV29USECOD or T1.ActSupUseCod = @AV29USECOD)";
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( (string)dynConstraints[0])) )
         {
            // ILIKE is PostgreSQL's case-insensitive LIKE. The pattern arrives with its % signs
            // already added by RF0E2 or the count.
            sWhereString = sWhereString + " and (T1.CActDes ILIKE @lV25CActDes)";
         }
         else
         {
            GXv_int[0] = 1;
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( (string)dynConstraints[1])) )
         {
            // The client name gets its % signs in SQL, so the raw text is bound.
            sWhereString = sWhereString + " and (T3.FATCLINom ILIKE '%' || @AV27FATCLINom || '%')";
         }
         else
         {
            GXv_int[1] = 1;
         }
         // A date matches when any of the four date columns CActFchIni, CActFchLim, CActFchFin or
         // CActFchRepr equals it.
         if ( (DateTime)dynConstraints[2] != DateTime.MinValue )
         {
            sWhereString = sWhereString + " and (T1.CActFchIni = @AV26Fecha_Actividad or T1.CActFchLim = @AV26Fecha_Actividad or T1.CActFchFin = @AV26Fecha_Actividad or T1.CActFchRepr = @AV26Fecha_Actividad)";
         }
         else
         {
            GXv_int[2] = 1;
         }
         // 0 means no filter, for priority here and for status below.
         if ( (short)dynConstraints[3] != 0 )
         {
            sWhereString = sWhereString + " and (T1.CActPrio = @AV31CActPrio)";
         }
         else
         {
            GXv_int[3] = 1;
         }
         if ( (short)dynConstraints[4] != 0 )
         {
            sWhereString = sWhereString + " and (T1.CactEstado = @AV28CactEstado)";
         }
         else
         {
            GXv_int[4] = 1;
         }
         // Only the row query orders and pages. Ordering by task code keeps pages stable between
         // requests; OFFSET takes the first record and LIMIT takes the page size, so page 3 at 10
         // rows gives OFFSET 20 LIMIT 10.
         if ( cursor == 0 )
         {
            return new Object[] { "SELECT T1.FATCLICod, T1.ActSupUseCod, T1.ActReqUseCod, T1.CactEstado, T1.CActPorAva, T1.CActPrio, T1.CActFchLim, T1.CActFchIni, T1.CActDes, T1.CActPAvaEst, T1.CActNroResp, T1.CActFchFin, T1.CActFchRepr, T2.UseApeMat, T2.UseApePat, T2.UseNom, T3.FATCLINom, T1.TareClie, T1.CActCod" + sFrom + sWhereString + " ORDER BY T1.CActCod OFFSET @GXPagingFrom2 LIMIT @GXPagingTo2", GXv_int };
         }
         // The count uses the same FROM and WHERE, so it counts exactly the rows that the pages
         // walk through.
         return new Object[] { "SELECT COUNT(*)" + sFrom + sWhereString, GXv_int };
      }

      /// <summary>
      /// Declares the cursor parameter lists: the count's six values, in the order both execute
      /// calls pass them, and the row query's same six plus the two paging values.
      /// </summary>
      public override Cursor[] getCursors( )
      {
         ParDef[] prmH000E11 = new ParDef[] {
         new ParDef("lV25CActDes",GXType.VarChar) ,
         new ParDef("AV27FATCLINom",GXType.VarChar) ,
         new ParDef("AV26Fecha_Actividad",GXType.Date) ,
         new ParDef("AV31CActPrio",GXType.Int2) ,
         new ParDef("AV28CactEstado",GXType.Int2) ,
         new ParDef("AV29USECOD",GXType.VarChar)
         };
         // The row query's list is the count's list plus two slots, copied so that the shared six
         // keep the same order and types.
         ParDef[] prmH000E6 = new ParDef[prmH000E11.Length+2];
         prmH000E11.CopyTo(prmH000E6, 0);
         // The offset is Int8 so it can take the long GRID_nFirstRecordOnPage; the limit is Int4
         // for the int page size.
         prmH000E6[6] = new ParDef("GXPagingFrom2",GXType.Int8);
         prmH000E6[7] = new ParDef("GXPagingTo2",GXType.Int4);
         // Cursor positions 0 and 1 are the numbers that RF0E2 and subGrid_fnc_Recordcount pass to
         // pr_default.
         return new Cursor[] {
             new ForEachCursor("H000E6", "", prmH000E6)
            ,new ForEachCursor("H000E11", "", prmH000E11)
         };
      }

      /// <summary>
      /// Copies the current result row into the buffers by position. For cursor 0 each nullable
      /// column fills a value slot and then its null flag, in SELECT order; cursor 1 fills the
      /// single count.
      /// </summary>
      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         switch ( cursor )
         {
               // Columns 2, 7 and 19 (ActSupUseCod, CActFchLim, CActCod) have no null flag, so
               // buffer indexes are not simply twice the column number. A column can be added or
               // removed only together with its buffer slots and its row copy in RF0E2.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((string[]) buf[2])[0] = rslt.getVarchar(2);
                  ((string[]) buf[3])[0] = rslt.getVarchar(3);
                  ((bool[]) buf[4])[0] = rslt.wasNull(3);
                  ((short[]) buf[5])[0] = rslt.getShort(4);
                  ((bool[]) buf[6])[0] = rslt.wasNull(4);
                  ((short[]) buf[7])[0] = rslt.getShort(5);
                  ((bool[]) buf[8])[0] = rslt.wasNull(5);
                  ((short[]) buf[9])[0] = rslt.getShort(6);
                  ((bool[]) buf[10])[0] = rslt.wasNull(6);
                  ((DateTime[]) buf[11])[0] = rslt.getGXDate(7);
                  ((DateTime[]) buf[12])[0] = rslt.getGXDate(8);
                  ((bool[]) buf[13])[0] = rslt.wasNull(8);
                  ((string[]) buf[14])[0] = rslt.getVarchar(9);
                  ((bool[]) buf[15])[0] = rslt.wasNull(9);
                  ((short[]) buf[16])[0] = rslt.getShort(10);
                  ((bool[]) buf[17])[0] = rslt.wasNull(10);
                  ((short[]) buf[18])[0] = rslt.getShort(11);
                  ((bool[]) buf[19])[0] = rslt.wasNull(11);
                  ((DateTime[]) buf[20])[0] = rslt.getGXDate(12);
                  ((bool[]) buf[21])[0] = rslt.wasNull(12);
                  ((DateTime[]) buf[22])[0] = rslt.getGXDate(13);
                  ((bool[]) buf[23])[0] = rslt.wasNull(13);
                  ((string[]) buf[24])[0] = rslt.getVarchar(14);
                  ((bool[]) buf[25])[0] = rslt.wasNull(14);
                  ((string[]) buf[26])[0] = rslt.getVarchar(15);
                  ((bool[]) buf[27])[0] = rslt.wasNull(15);
                  ((string[]) buf[28])[0] = rslt.getVarchar(16);
                  ((bool[]) buf[29])[0] = rslt.wasNull(16);
                  ((string[]) buf[30])[0] = rslt.getVarchar(17);
                  ((bool[]) buf[31])[0] = rslt.wasNull(17);
                  ((string[]) buf[32])[0] = rslt.getVarchar(18);
                  ((bool[]) buf[33])[0] = rslt.wasNull(18);
                  ((string[]) buf[34])[0] = rslt.getVarchar(19);
                  return;
               // The count arrives as a long, which subGrid_fnc_Recordcount stores and casts to
               // int.
               case 1 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  return;
         }
      }
   }

}
