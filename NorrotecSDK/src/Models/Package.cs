/*
 * Concrete package model that inherits every field and lookup from PackageInfo unchanged.
 */
using RestSharp;
using Newtonsoft.Json;


namespace Norrotec.SDK.Models
{
    public class Package : PackageInfo
    {  
    }
}
