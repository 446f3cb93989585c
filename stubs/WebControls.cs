// Stands in for the GeneXus .NET runtime: the web form, its controls and the plain HTML they render.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text.Json;
using GeneXus.Application;

namespace GeneXus.WebControls
{
   public class GXWebForm
   {
      public string Internalname;
      public string Headerrawhtml;
      public string Background;
      public string Caption;
      public int Textcolor;
      public int Backcolor;
      public readonly StringCollection Jscriptsrc = new StringCollection( );
   }

   public class GXWebGrid
   {
      public GXWebGrid( GxContext context )
      {
      }
   }

   public class GXWebRow
   {
   }

   public class GXWebColumn
   {
   }

   public class GXCombobox
   {
      private readonly List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>( );
      public string Name;
      public string WebTags;
      public string CurrentValue = "";
      public int Enabled;

      public int ItemCount => items.Count;

      public void addItem( string value, string description, int order )
      {
         items.RemoveAll( item => item.Key == value);
         items.Add( new KeyValuePair<string, string>( value, description));
      }

      // A value that is not listed becomes the first item's.
      public string getValidValue( string value ) => ( items.Count == 0 || items.Exists( item => item.Key == value) ) ? value : items[0].Key;

      public string getDescription( string value ) => items.Find( item => item.Key == value).Value ?? "";

      public string ToJavascriptSource( ) => JsonSerializer.Serialize( items);

      public string ToHtml( string id, string focus )
      {
         string html = "<select name=\"" + id + "\" id=\"" + id + "\"" + (id == focus ? " autofocus" : "") + ">";
         foreach ( var item in items )
         {
            html += "<option value=\"" + GxWebStd.Encode( item.Key) + "\"" + (item.Key == CurrentValue ? " selected" : "") + ">" + GxWebStd.Encode( item.Value) + "</option>";
         }
         return html + "</select>";
      }
   }

   public static class GxWebStd
   {
      public static string Encode( string s ) => (s ?? "").Replace( "&", "&amp;").Replace( "<", "&lt;").Replace( ">", "&gt;").Replace( "\"", "&quot;");

      // Hidden fields are kept until the form closes, the last value of a name winning.
      public static void gx_hidden_field( GxContext context, string name, string value ) => context.HiddenFields[name] = value;

      public static void gx_label_ctrl( GxContext context, string id, string caption ) => context.WriteHtmlText( "<span id=\"" + id + "\">" + caption + "</span>");

      // A button posts the form with the event it fires.
      public static void gx_button_ctrl( GxContext context, string id, string caption, string eventName ) => context.WriteHtmlText( "<button type=\"submit\" id=\"" + id + "\" name=\"_EventName\" value=\"E" + Encode( eventName) + ".\">" + caption + "</button>");

      public static void gx_single_line_edit( GxContext context, string id, string value, int visible, string focus ) => context.WriteHtmlText( "<input type=\"" + (visible == 0 ? "hidden" : "text") + "\" name=\"" + id + "\" id=\"" + id + "\" value=\"" + Encode( value) + "\"" + (id == focus ? " autofocus" : "") + ">");

      public static void gx_combobox_ctrl1( GxContext context, GXCombobox combo, string id, string focus ) => context.WriteHtmlText( combo.ToHtml( id, focus));

      // A grid cell shows its text (the value itself when none is given) and posts its value back.
      public static void gx_grid_cell( GxContext context, string id, string value, string text ) => context.WriteHtmlText( "<td>" + (text ?? Encode( value)) + "<input type=\"hidden\" name=\"" + id + "\" value=\"" + Encode( value) + "\"></td>");

      // A message that ends in [[success]] is shown as a success, the others as warnings.
      public static void gx_msg_list( GxContext context )
      {
         context.WriteHtmlText( "<div id=\"gxErrorViewer\">");
         for ( int i = 1; i <= context.GX_msglist.ItemCount; i++ )
         {
            string text = context.GX_msglist.getItemText( i);
            bool success = text.EndsWith( "[[success]]");
            context.WriteHtmlText( "<div class=\"" + (success ? "gx-success-message" : "gx-warning-message") + "\">" + Encode( success ? text.Substring( 0, text.Length - 11) : text) + "</div>");
         }
         context.WriteHtmlText( "</div>");
      }
   }
}
