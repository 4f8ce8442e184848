/*
 * Holds one token-to-content record. Both values are typed STRING for the SDKModel base, and
 * GetSortField redirects token to "token.sort".
 */
namespace Norrotec.SDK.Models {
public class ClientContentInfo : SDKModel {
public virtual System.Guid client_content_id { get; set; }
public virtual string token { get; set; }
public virtual string content { get; set; }
public virtual System.DateTime? sync_success_utc { get; set; }
public virtual System.DateTime? patch_utc { get; set; }
public override FieldType GetFieldType(string name) {
switch (name) {
 case "client_content_id":
 return FieldType.GUID;
 case "token":
 return FieldType.STRING;
 case  "content":
 return FieldType.STRING;
default:	 return base.GetFieldType(name);
}}
public static string GetSortField(string name) {
switch (name) {
 case "token": 
return name + ".sort";
case "client_content_id": 
 case "token.sort": 
 // content is sorted under its bare name, without the suffix that token gets.
 case "content": 
return name;
}
if(name == null || name.IndexOf('.')< 0) return "";
return name;
}
}}
