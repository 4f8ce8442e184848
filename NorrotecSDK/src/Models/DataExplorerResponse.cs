/*
 * Models the JSON of a data explorer result as a primary table plus a respondent-percentage table,
 * each built from column groups, row groups and numeric data rows. ColumnGroup and RowGroup carry
 * JsonConverter attributes, so Newtonsoft.Json passes each list element through a converter. The
 * converter accepts either a single object or an array and wraps it into a group. Every member
 * starts as an empty instance, so a missing JSON key leaves an empty list rather than null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    public class DataExplorerResponse
    {
        public Primary primary { get; set; } = new Primary();
        public Additions additions { get; set; } = new Additions();
    }

    public class Primary
    {
        /// <summary>
        /// The JSON key is "columns"; the C# property name does not appear on the wire.
        /// </summary>
        [JsonProperty("columns")]
        public List<ColumnGroup> column_groups { get; set; } = new List<ColumnGroup>();
        /// <summary>
        /// Each element is one JSON array of numbers; for example, [1, 2.5] becomes a double[] of
        /// length 2.
        /// </summary>
        public List<double[]> data { get; set; } = new List<double[]>();
        [JsonProperty("rows")]
        public List<RowGroup> row_groups { get; set; } = new List<RowGroup>();
    }

    /// <summary>
    /// Example: a "columns" value of [ {…}, [ {…}, {…} ] ] yields two groups holding one and two
    /// columns.
    /// </summary>
    [JsonConverter(typeof(ColumnGroupJsonConverter))]
    public class ColumnGroup
    {
        /// <summary>
        /// A plain field that the converter fills, either by adding to this default list or by
        /// replacing it.
        /// </summary>
        public List<Column> columns = new List<Column>();
    }

    public class Column
    {
        public string key { get; set; }
        public string name { get; set; }
        public string banner_name { get; set; }
        public string banner_id { get; set; }
    }

    [JsonConverter(typeof(RowGroupJsonConverter))]
    public class RowGroup
    {
        public List<Row> rows = new List<Row>();
    }

    public class Row
    {
        public string key { get; set; }
        public string name { get; set; }
        public string banner_name { get; set; }
        public string banner_id { get; set; }
    }

    public class Additions
    {
        public ColumnPercentage respondent_percentage_column { get; set; } = new ColumnPercentage();
    }

    public class ColumnPercentage
    {
        [JsonProperty("columns")]
        public List<ColumnGroup> column_groups { get; set; } = new List<ColumnGroup>();
        /// <summary>
        /// Same numeric-array rows as Primary.data, read the same way.
        /// </summary>
        public List<double[]> data { get; set; } = new List<double[]>();
        [JsonProperty("rows")]
        public List<RowGroup> row_groups { get; set; } = new List<RowGroup>();
    }

    public class ColumnGroupJsonConverter : JsonConverter<ColumnGroup>
    {
        public override ColumnGroup ReadJson(Newtonsoft.Json.JsonReader reader, System.Type objectType, ColumnGroup existingValue, bool hasExistingValue, Newtonsoft.Json.JsonSerializer serializer)
        {
            // A single object becomes a group of one, added to the field's default list by the
            // collection initializer.
            if (reader.TokenType == Newtonsoft.Json.JsonToken.StartObject)
            {
                var columnGroup = serializer.Deserialize<Column>(reader);
                return new ColumnGroup { columns = { columnGroup } };
            }
            else if (reader.TokenType == Newtonsoft.Json.JsonToken.StartArray)
            {
                // An array replaces the default list with the deserialized one; an empty array
                // gives an empty group.
                var columns = serializer.Deserialize<List<Column>>(reader);
                return new ColumnGroup { columns = columns };
            }
            else
            {
                // Numbers, strings and other tokens throw NotSupportedException.
                throw new System.NotSupportedException("Unsupported column grouping shape");
            }
        }

        public override void WriteJson(Newtonsoft.Json.JsonWriter writer, ColumnGroup value, Newtonsoft.Json.JsonSerializer serializer)
        {
            throw new System.NotImplementedException();
        }
    }

    public class RowGroupJsonConverter : JsonConverter<RowGroup>
    {
        public override RowGroup ReadJson(Newtonsoft.Json.JsonReader reader, System.Type objectType, RowGroup existingValue, bool hasExistingValue, Newtonsoft.Json.JsonSerializer serializer)
        {
            // Same object-or-array dispatch as ColumnGroupJsonConverter, applied to rows.
            if (reader.TokenType == Newtonsoft.Json.JsonToken.StartObject)
            {
                var rowGroup = serializer.Deserialize<Row>(reader);
                return new RowGroup { rows = { rowGroup } };
            }
            else if (reader.TokenType == Newtonsoft.Json.JsonToken.StartArray)
            {
                var rows = serializer.Deserialize<List<Row>>(reader);
                return new RowGroup { rows = rows };
            }
            else
            {
                // Any token other than an object or an array is rejected.
                throw new System.NotSupportedException("Unsupported row grouping shape");
            }
        }

        public override void WriteJson(Newtonsoft.Json.JsonWriter writer, RowGroup value, Newtonsoft.Json.JsonSerializer serializer)
        {
            throw new System.NotImplementedException();
        }
    }
}
