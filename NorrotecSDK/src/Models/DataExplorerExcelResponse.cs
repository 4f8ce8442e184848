/*
 * Models the JSON of a spreadsheet-style data explorer result and reshapes its loosely formed
 * header lists while Newtonsoft.Json reads them. The root holds a string-to-string names
 * dictionary, a primary table and additions. The primary, respondent-percentage and stat-test
 * tables share one layout: column groups, row groups, total-column groups, data entries and a map.
 * Each group type carries a JsonConverter attribute, so every element of those lists passes
 * through its converter. The converter accepts either a single item or an array and builds a group
 * holding a list from either form.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Every member here and in the table classes starts as an empty instance, so a key missing
    /// from the JSON leaves an empty collection or object instead of null.
    /// </summary>
    public class DataExplorerExcelResponse
    {
        public Dictionary<string, string> names { get; set; } = new Dictionary<string, string>();
        public ExcelPrimary primary { get; set; } = new ExcelPrimary();
        public ExcelAdditions additions { get; set; } = new ExcelAdditions();
    }

    public class ExcelPrimary
    {
        /// <summary>
        /// The JSON key is "columns"; the C# name differs, so renaming this property leaves the
        /// wire format alone, but editing the attribute changes it.
        /// </summary>
        [JsonProperty("columns")]
        public List<ExcelColumnGroup> ExcelColumn_groups { get; set; } = new List<ExcelColumnGroup>();
        /// <summary>
        /// Each list entry is one JSON object whose values are read as doubles; a value that cannot
        /// be read as a double makes deserialization fail.
        /// </summary>
        public List<Dictionary<string, double>> data { get; set; } = new List<Dictionary<string, double>>();
        [JsonProperty("rows")]
        public List<ExcelRowGroup> ExcelRow_groups { get; set; } = new List<ExcelRowGroup>();
        /// <summary>
        /// Each element may arrive as a bare string or as a string array;
        /// TotalExcelColumnGroupJsonConverter turns either into a group.
        /// </summary>
        [JsonProperty("total_columns")]
        public List<TotalExcelColumnGroup> total_ExcelColumns_group { get; set; } = new List<TotalExcelColumnGroup>();
        public Map map { get; set; } = new Map();
    }

    /// <summary>
    /// The attribute makes Newtonsoft send every ExcelColumnGroup, including each element of the
    /// lists above, through ExcelColumnGroupJsonConverter. Example: a "columns" value of [ {…}, [
    /// {…}, {…} ] ] yields two groups holding one and two columns.
    /// </summary>
    [JsonConverter(typeof(ExcelColumnGroupJsonConverter))]
    public class ExcelColumnGroup
    {
        /// <summary>
        /// A plain field, not a property. The converter either adds to this default list through a
        /// collection initializer or replaces it with a deserialized list.
        /// </summary>
        public List<ExcelColumn> columns = new List<ExcelColumn>();
    }

    public class ExcelColumn
    {
        public string b { get; set; }
        public string k { get; set; }
        public string i { get; set; }
        public string s { get; set; }
        public string n { get; set; }
    }

    /// <summary>
    /// Routes each row group through ExcelRowGroupJsonConverter, which takes the same
    /// object-or-array shapes as the column converter.
    /// </summary>
    [JsonConverter(typeof(ExcelRowGroupJsonConverter))]
    public class ExcelRowGroup
    {
        public List<ExcelRow> rows = new List<ExcelRow>();
    }

    public class ExcelRow
    {
        public string b { get; set; }
        public string k { get; set; }
        public string i { get; set; }
        public string s { get; set; }
        public string n { get; set; }
    }

    public class Map
    {
        public Dictionary<string, string> r { get; set; } = new Dictionary<string, string>();
        public Dictionary<string, string> c { get; set; } = new Dictionary<string, string>();
    }

    public class ExcelAdditions
    {
        public ExcelColumnPercentage respondent_percentage_column { get; set; } = new ExcelColumnPercentage();
        public ExcelColumnTotal column_total { get; set; } = new ExcelColumnTotal();
        public StatTest stat_test_column { get; set; } = new StatTest();
    }

    public class ExcelColumnPercentage
    {
        [JsonProperty("columns")]
        public List<ExcelColumnGroup> ExcelColumn_groups { get; set; } = new List<ExcelColumnGroup>();
        public List<Dictionary<string, double>> data { get; set; } = new List<Dictionary<string, double>>();
        [JsonProperty("rows")]
        public List<ExcelRowGroup> ExcelRow_groups { get; set; } = new List<ExcelRowGroup>();
        [JsonProperty("total_columns")]
        public List<TotalExcelColumnGroup> total_ExcelColumns_group { get; set; } = new List<TotalExcelColumnGroup>();
        public Map map { get; set; } = new Map();
    }

    public class StatTest
    {
        [JsonProperty("columns")]
        public List<ExcelColumnGroup> ExcelColumn_groups { get; set; } = new List<ExcelColumnGroup>();
        /// <summary>
        /// Unlike the other tables, stat-test data entries use object keys and values, so values
        /// are not coerced to double; Newtonsoft supplies its own object for each one.
        /// </summary>
        public List<Dictionary<object, object>> data { get; set; } = new List<Dictionary<object, object>>();
        [JsonProperty("rows")]
        public List<ExcelRowGroup> ExcelRow_groups { get; set; } = new List<ExcelRowGroup>();
        [JsonProperty("total_columns")]
        public List<TotalExcelColumnGroup> total_ExcelColumns_group { get; set; } = new List<TotalExcelColumnGroup>();
        public Map map { get; set; } = new Map();
    }

    /// <summary>
    /// Routes each total-column group through TotalExcelColumnGroupJsonConverter, which accepts a
    /// bare string or a string array.
    /// </summary>
    [JsonConverter(typeof(TotalExcelColumnGroupJsonConverter))]
    public class TotalExcelColumnGroup
    {
        public List<string> total_columns = new List<string>();
    }

    /// <summary>
    /// Unlike its sibling classes, no member here has an initializer. Any key absent from the JSON
    /// leaves that list or dictionary null, so callers must check before iterating.
    /// </summary>
    public class ExcelColumnTotal
    {
        public int base_total { get; set; }
        public int number_of_responses { get; set; }
        /// <summary>
        /// Uses the same string-or-array converter as the tables, through the attribute on
        /// TotalExcelColumnGroup.
        /// </summary>
        [JsonProperty("total_columns")]
        public List<TotalExcelColumnGroup> total_ExcelColumns_group { get; set; }
        public List<int> base_total_data { get; set; }
        public List<string> ExcelColumns { get; set; }
        public List<int> number_of_responses_data { get; set; }
        public Dictionary<string, string> uncut_action_total { get; set; }
    }

    /// <summary>
    /// Reads an ExcelColumnGroup from whichever token the reader is positioned on.
    /// </summary>
    public class ExcelColumnGroupJsonConverter : JsonConverter<ExcelColumnGroup>
    {
        public override ExcelColumnGroup ReadJson(Newtonsoft.Json.JsonReader reader, Type objectType, ExcelColumnGroup existingValue, bool hasExistingValue, Newtonsoft.Json.JsonSerializer serializer)
        {
            // A JSON object is one lone column. It is deserialized and added to the field's
            // default list by the collection initializer, giving a one-element group.
            if (reader.TokenType == Newtonsoft.Json.JsonToken.StartObject)
            {
                var columnGroup = serializer.Deserialize<ExcelColumn>(reader);
                return new ExcelColumnGroup { columns = { columnGroup } };
            }
            else if (reader.TokenType == Newtonsoft.Json.JsonToken.StartArray)
            {
                // An array replaces the default list with the deserialized one; an empty array
                // gives an empty group.
                var columns = serializer.Deserialize<List<ExcelColumn>>(reader);
                return new ExcelColumnGroup { columns = columns };
            }
            else
            {
                // Any other token, such as a number or a string, is rejected with
                // NotSupportedException.
                throw new NotSupportedException("Unsupported ExcelColumn grouping shape");
            }
        }

        public override void WriteJson(Newtonsoft.Json.JsonWriter writer, ExcelColumnGroup value, Newtonsoft.Json.JsonSerializer serializer)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Same dispatch as ExcelColumnGroupJsonConverter, applied to rows: an object gives a group of
    /// one, an array gives the whole list.
    /// </summary>
    public class ExcelRowGroupJsonConverter : JsonConverter<ExcelRowGroup>
    {
        public override ExcelRowGroup ReadJson(Newtonsoft.Json.JsonReader reader, Type objectType, ExcelRowGroup existingValue, bool hasExistingValue, Newtonsoft.Json.JsonSerializer serializer)
        {
            if (reader.TokenType == Newtonsoft.Json.JsonToken.StartObject)
            {
                var rowGroup = serializer.Deserialize<ExcelRow>(reader);
                return new ExcelRowGroup { rows = { rowGroup } };
            }
            else if (reader.TokenType == Newtonsoft.Json.JsonToken.StartArray)
            {
                var rows = serializer.Deserialize<List<ExcelRow>>(reader);
                return new ExcelRowGroup { rows = rows };
            }
            else
            {
                // Tokens other than an object or an array, such as numbers or strings, are
                // rejected.
                throw new NotSupportedException("Unsupported ExcelRow grouping shape");
            }
        }

        public override void WriteJson(Newtonsoft.Json.JsonWriter writer, ExcelRowGroup value, Newtonsoft.Json.JsonSerializer serializer)
        {
            throw new NotImplementedException();
        }
    }

    public class TotalExcelColumnGroupJsonConverter : JsonConverter<TotalExcelColumnGroup>
    {
        public override TotalExcelColumnGroup ReadJson(Newtonsoft.Json.JsonReader reader, Type objectType, TotalExcelColumnGroup existingValue, bool hasExistingValue, Newtonsoft.Json.JsonSerializer serializer)
        {
            if (reader.TokenType == Newtonsoft.Json.JsonToken.String)
            {
                // A bare string becomes a one-element group. Example: ["a", ["b","c"]] gives the
                // groups ["a"] and ["b","c"].
                var value = serializer.Deserialize<string>(reader);
                return new TotalExcelColumnGroup
                {
                    total_columns = { value }
                };
            }
            else if (reader.TokenType == Newtonsoft.Json.JsonToken.StartArray)
            {
                // A string array is taken whole as the group's list.
                var TotalExcelColumnGroup = serializer.Deserialize<List<string>>(reader);
                return new TotalExcelColumnGroup { total_columns = TotalExcelColumnGroup };
            }
            else
            {
                // Objects, numbers and other tokens are rejected with NotSupportedException.
                throw new NotSupportedException("Unsupported total ExcelColumn grouping shape");
            }
        }

        public override void WriteJson(Newtonsoft.Json.JsonWriter writer, TotalExcelColumnGroup value, Newtonsoft.Json.JsonSerializer serializer)
        {
            throw new NotImplementedException();
        }
    }
}
