/*
 * Adds nothing to ClientContentInfo; everything is inherited from it.
 */
namespace Norrotec.SDK.Models {
public class ClientContent : ClientContentInfo {
}}
