// Stand-in for the NuGet package Realm (Realm .NET, the local object store), which no registry
// here serves. It keeps the members NorrotecNative calls: RealmObject with the woven members
// the eight stored models call (IsManaged, GetValue / SetValue / SetValueUnique,
// RaisePropertyChanged, Realms.Weaving.IRealmObjectHelper, [Woven], [WovenProperty]), [PrimaryKey],
// [Preserve], Realm.GetInstance / DeleteRealm / Find / All / Write / Add / Remove / RemoveAll /
// Dispose, RealmConfiguration (SchemaVersion, EncryptionKey, MigrationCallback) with the
// migration's OldRealm.DynamicApi.All and NewRealm.All, and Realms.Exceptions.
// The data lives in the configured file (JSON, AES-encrypted with the configuration's 64-byte key),
// written at the end of every write transaction, so it outlasts a restart of the app. Objects added
// are managed: woven models read and write their values in the store, plain models are the stored
// objects themselves; a write that throws is rolled back.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Realms.Exceptions;
using Realms.Weaving;

namespace Realms
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class PrimaryKeyAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class PreserveAttribute : Attribute
    {
        public bool AllMembers;

        public bool Conditional;

        public PreserveAttribute()
        {
        }

        public PreserveAttribute(bool allMembers, bool conditional)
        {
            AllMembers = allMembers;
            Conditional = conditional;
        }
    }

    /// <summary>Marks a model written in the woven form; names its IRealmObjectHelper.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WovenAttribute : Attribute
    {
        public WovenAttribute(Type helperType)
        {
            HelperType = helperType;
        }

        public Type HelperType { get; }
    }

    /// <summary>Marks a stored property of a woven model.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class WovenPropertyAttribute : Attribute
    {
    }

    public abstract class RealmObjectBase : INotifyPropertyChanged
    {
        internal RealmStore Store;

        // The stored values of a managed woven object, by property name.
        internal Dictionary<string, object> Row;

        public event PropertyChangedEventHandler PropertyChanged;

        [IgnoreDataMember]
        public bool IsManaged { get; internal set; }

        protected object GetValue(string propertyName)
        {
            lock (Store.Sync)
            {
                return Row[propertyName];
            }
        }

        protected void SetValue(string propertyName, object value)
        {
            lock (Store.Sync)
            {
                Store.RequireWrite();
                Row[propertyName] = value;
            }
        }

        /// <summary>Sets the primary key; once set it cannot be changed.</summary>
        protected void SetValueUnique(string propertyName, object value)
        {
            lock (Store.Sync)
            {
                Store.RequireWrite();
                if (!RealmStore.KeyEquals(Row[propertyName], value))
                    throw new InvalidOperationException("Once set, primary key cannot be changed");
            }
        }

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            OnPropertyChanged(propertyName);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
        }
    }

    public class RealmObject : RealmObjectBase
    {
    }

    public class RealmConfiguration
    {
        public delegate void MigrationCallbackDelegate(Migration migration, ulong oldSchemaVersion);

        /// <summary>
        /// A relative path is taken inside the app's data folder, like Realm's default folder on
        /// the phone.
        /// </summary>
        public RealmConfiguration(string optionalPath = null)
        {
            var path = string.IsNullOrEmpty(optionalPath) ? "default.realm" : optionalPath;
            DatabasePath = Path.GetFullPath(Path.IsPathRooted(path) ? path : Path.Combine(Xamarin.Essentials.FileSystem.AppDataDirectory, path));
        }

        public string DatabasePath { get; }

        public ulong SchemaVersion { get; set; }

        public byte[] EncryptionKey { get; set; }

        public MigrationCallbackDelegate MigrationCallback { get; set; }
    }

    public class Migration
    {
        internal Migration(Realm oldRealm, Realm newRealm)
        {
            OldRealm = oldRealm;
            NewRealm = newRealm;
        }

        public Realm OldRealm { get; }

        public Realm NewRealm { get; }
    }

    public class Realm : IDisposable
    {
        readonly RealmStore _store;
        bool _isDisposed;

        Realm(RealmStore store)
        {
            _store = store;
        }

        /// <summary>
        /// Any thread may use an instance here, because every access locks the shared store. Realm
        /// itself throws when an instance is used from a thread other than the one that opened it.
        /// </summary>
        public static Realm GetInstance(RealmConfiguration config)
        {
            if (config == null)
                throw new ArgumentNullException(nameof(config));

            var store = RealmStore.Open(config);
            var realm = new Realm(store);
            if (store.SchemaVersion < config.SchemaVersion)
                realm.Migrate(config);
            return realm;
        }

        /// <summary>Deletes the file of the configuration and forgets its data.</summary>
        public static void DeleteRealm(RealmConfiguration configuration)
        {
            RealmStore.Delete(configuration.DatabasePath);
        }

        public Dynamic DynamicApi => new Dynamic(this);

        public T Find<T>(string primaryKey) where T : RealmObject
        {
            return (T)FindByKey(typeof(T), primaryKey);
        }

        public T Find<T>(long? primaryKey) where T : RealmObject
        {
            return (T)FindByKey(typeof(T), primaryKey);
        }

        public IQueryable<T> All<T>() where T : RealmObject
        {
            ThrowIfDisposed();
            lock (_store.Sync)
            {
                // The table is copied into a list when this is called, so the result does not
                // follow later adds, removes or changes to membership. Realm's All<T>() is a live
                // query whose results reflect later writes.
                return _store.Table(typeof(T)).Cast<T>().ToList().AsQueryable();
            }
        }

        /// <summary>
        /// Runs the action as one write transaction: the data is written to the file when it ends,
        /// or put back as it was when the action throws.
        /// </summary>
        public void Write(Action action)
        {
            ThrowIfDisposed();
            lock (_store.WriteLock)
            {
                Dictionary<Type, List<(RealmObjectBase obj, Dictionary<string, object> values)>> snapshot;
                lock (_store.Sync)
                {
                    if (_store.WriterThread != 0)
                        throw new RealmInvalidTransactionException("The Realm is already in a write transaction");

                    _store.WriterThread = Thread.CurrentThread.ManagedThreadId;
                    snapshot = _store.TakeSnapshot();
                }

                try
                {
                    action();
                    lock (_store.Sync)
                    {
                        _store.Save();
                    }
                }
                catch
                {
                    lock (_store.Sync)
                    {
                        _store.RestoreSnapshot(snapshot);
                    }

                    throw;
                }
                finally
                {
                    _store.WriterThread = 0;
                }
            }
        }

        public T Add<T>(T obj) where T : RealmObject
        {
            ThrowIfDisposed();
            if (obj == null)
                throw new ArgumentNullException(nameof(obj));

            lock (_store.Sync)
            {
                _store.RequireWrite();
                if (obj.IsManaged)
                {
                    if (obj.Store == _store)
                        return obj;
                    throw new RealmException("Cannot add an object that is managed by another Realm");
                }

                var model = RealmModel.Get(obj.GetType());
                var table = _store.Table(model.Type);
                object key = null;
                if (model.PrimaryKey != null)
                {
                    key = model.IsWoven ? (model.Helper.TryGetPrimaryKeyValue(obj, out var wovenKey) ? wovenKey : null) : model.PrimaryKey.GetValue(obj);
                    if (table.Any(existing => RealmStore.KeyEquals(model.KeyOf(existing), key)))
                        throw new RealmDuplicatePrimaryKeyValueException($"Attempting to create an object of type '{model.Type.Name}' with an existing primary key value '{key}'.");
                }

                obj.Store = _store;
                if (model.IsWoven)
                {
                    obj.Row = model.NewRow();
                    if (model.PrimaryKey != null)
                        obj.Row[model.PrimaryKey.Name] = key;
                    obj.IsManaged = true;
                    // The new row holds the defaults already, so the helper copies only the rest.
                    model.Helper.CopyToRealm(obj, false, true);
                }
                else
                {
                    // A plain model stays an ordinary object. Its setters change the stored data
                    // directly and never check for a write transaction, and the next save writes
                    // whatever they hold. In Realm every managed model is woven, and changing one
                    // outside Write throws RealmInvalidTransactionException.
                    obj.IsManaged = true;
                }

                table.Add(obj);
                return obj;
            }
        }

        public void Remove(RealmObject obj)
        {
            ThrowIfDisposed();
            if (obj == null)
                throw new ArgumentNullException(nameof(obj));

            lock (_store.Sync)
            {
                _store.RequireWrite();
                if (!obj.IsManaged || obj.Store != _store)
                    throw new ArgumentException("Object is not managed by this Realm, so it cannot be removed.", nameof(obj));
                _store.Table(obj.GetType()).Remove(obj);
            }
        }

        public void RemoveAll<T>() where T : RealmObject
        {
            ThrowIfDisposed();
            lock (_store.Sync)
            {
                _store.RequireWrite();
                _store.Table(typeof(T)).Clear();
            }
        }

        public void Dispose()
        {
            // This only marks this instance as closed. The shared store and the objects read
            // through this instance stay readable and writable. In Realm, objects that belong to a
            // closed instance can no longer be read.
            _isDisposed = true;
        }

        object FindByKey(Type type, object primaryKey)
        {
            ThrowIfDisposed();
            var model = RealmModel.Get(type);
            if (model.PrimaryKey == null)
                throw new RealmClassLacksPrimaryKeyException($"Class {type.Name} does not have a primary key");

            lock (_store.Sync)
            {
                return _store.Table(type).FirstOrDefault(o => RealmStore.KeyEquals(model.KeyOf(o), primaryKey));
            }
        }

        /// <summary>
        /// Opens the file's old data as OldRealm (read through DynamicApi) and runs the migration
        /// callback as a write on this realm, which then carries the new schema version.
        /// </summary>
        void Migrate(RealmConfiguration config)
        {
            var oldVersion = _store.SchemaVersion;
            var oldRealm = new Realm(RealmStore.ReadOnlyCopy(_store));
            Write(() =>
            {
                config.MigrationCallback?.Invoke(new Migration(oldRealm, this), oldVersion);
                _store.SchemaVersion = config.SchemaVersion;
            });
        }

        void ThrowIfDisposed()
        {
            if (_isDisposed)
                throw new ObjectDisposedException(nameof(Realm), "This Realm instance has been closed.");
        }

        internal IEnumerable<IDictionary<string, object>> RowsOf(string className)
        {
            ThrowIfDisposed();
            lock (_store.Sync)
            {
                return _store.RowsOf(className);
            }
        }

        public struct Dynamic
        {
            readonly Realm _realm;

            internal Dynamic(Realm realm)
            {
                _realm = realm;
            }

            /// <summary>The objects of a class by its name, whose properties are read by name.</summary>
            public IQueryable<dynamic> All(string className)
            {
                return _realm.RowsOf(className).Select(row => (dynamic)new DynamicRealmObject(row)).ToList().AsQueryable();
            }
        }
    }

    /// <summary>One stored object read by property name (Realm.DynamicApi).</summary>
    internal sealed class DynamicRealmObject : DynamicObject
    {
        readonly IDictionary<string, object> _values;

        public DynamicRealmObject(IDictionary<string, object> values)
        {
            _values = values;
        }

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            return _values.TryGetValue(binder.Name, out result);
        }

        public override IEnumerable<string> GetDynamicMemberNames()
        {
            return _values.Keys;
        }
    }

    /// <summary>What the store knows of one model class: its stored properties and key.</summary>
    internal sealed class RealmModel
    {
        static readonly Dictionary<Type, RealmModel> s_models = new Dictionary<Type, RealmModel>();

        RealmModel(Type type)
        {
            Type = type;
            var woven = type.GetCustomAttribute<WovenAttribute>();
            IsWoven = woven != null;
            if (IsWoven)
                Helper = (IRealmObjectHelper)Activator.CreateInstance(woven.HelperType, true);

            Properties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.DeclaringType != typeof(RealmObject) && p.DeclaringType != typeof(RealmObjectBase))
                .Where(p => IsWoven ? p.GetCustomAttribute<WovenPropertyAttribute>() != null : p.CanRead && p.CanWrite && p.GetSetMethod() != null)
                .ToArray();
            PrimaryKey = Properties.FirstOrDefault(p => p.GetCustomAttribute<PrimaryKeyAttribute>() != null);
        }

        public Type Type { get; }

        public bool IsWoven { get; }

        public IRealmObjectHelper Helper { get; }

        public PropertyInfo[] Properties { get; }

        public PropertyInfo PrimaryKey { get; }

        public static RealmModel Get(Type type)
        {
            lock (s_models)
            {
                if (!s_models.TryGetValue(type, out var model))
                    s_models[type] = model = new RealmModel(type);
                return model;
            }
        }

        public Dictionary<string, object> NewRow()
        {
            return Properties.ToDictionary(p => p.Name, p => p.PropertyType.IsValueType && Nullable.GetUnderlyingType(p.PropertyType) == null ? Activator.CreateInstance(p.PropertyType) : null);
        }

        public object KeyOf(RealmObjectBase obj)
        {
            return IsWoven ? obj.Row[PrimaryKey.Name] : PrimaryKey.GetValue(obj);
        }

        public Dictionary<string, object> Read(RealmObjectBase obj)
        {
            return IsWoven ? new Dictionary<string, object>(obj.Row) : Properties.ToDictionary(p => p.Name, p => p.GetValue(obj));
        }

        public void Write(RealmObjectBase obj, IDictionary<string, object> values)
        {
            if (IsWoven)
            {
                obj.Row = new Dictionary<string, object>(values);
                return;
            }

            foreach (var p in Properties)
            {
                if (values.TryGetValue(p.Name, out var value))
                    p.SetValue(obj, value);
            }
        }

        /// <summary>A managed object built from a stored row.</summary>
        public RealmObjectBase Create(RealmStore store, JObject row)
        {
            var obj = IsWoven ? Helper.CreateInstance() : (RealmObjectBase)Activator.CreateInstance(Type, true);
            var values = IsWoven ? NewRow() : new Dictionary<string, object>();
            // Stored values are matched to the current properties by name, and the schema is never
            // checked. A property the row lacks keeps its default, or for a plain model its
            // constructor's value, and a stored value with no matching property is dropped on the
            // next save. Realm instead throws RealmMigrationNeededException when model classes
            // changed without a higher SchemaVersion.
            foreach (var p in Properties)
            {
                if (row.TryGetValue(p.Name, out var token))
                    values[p.Name] = token.ToObject(p.PropertyType, RealmStore.Json);
            }

            Write(obj, values);
            obj.Store = store;
            obj.IsManaged = true;
            return obj;
        }

        public JObject ToJson(RealmObjectBase obj)
        {
            var row = new JObject();
            foreach (var value in Read(obj))
                row[value.Key] = value.Value == null ? JValue.CreateNull() : JToken.FromObject(value.Value, RealmStore.Json);
            return row;
        }
    }

    /// <summary>
    /// The data of one realm file, shared by every Realm opened on that file in this process.
    /// Sync guards the data for each read or change; one write transaction at a time holds WriteLock.
    /// </summary>
    internal sealed class RealmStore
    {
        internal static readonly JsonSerializer Json = JsonSerializer.Create(new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });

        static readonly Dictionary<string, RealmStore> s_open = new Dictionary<string, RealmStore>();

        public readonly object Sync = new object();

        public readonly object WriteLock = new object();

        readonly Dictionary<Type, List<RealmObjectBase>> _tables = new Dictionary<Type, List<RealmObjectBase>>();

        // Rows kept as they were read: of classes no loaded assembly defines, or of a migration's old data.
        readonly Dictionary<string, JArray> _unknownTables = new Dictionary<string, JArray>();

        readonly string _path;
        readonly byte[] _key;
        readonly bool _readOnly;
        bool _deleted;

        // The file's data as read, kept until a migration has read its old rows.
        JObject _fileData;

        RealmStore(string path, byte[] key, bool readOnly)
        {
            _path = path;
            _key = key;
            _readOnly = readOnly;
        }

        public ulong SchemaVersion { get; set; }

        /// <summary>The managed thread id inside a write transaction, 0 when none.</summary>
        public int WriterThread { get; set; }

        public static RealmStore Open(RealmConfiguration config)
        {
            if (config.EncryptionKey != null && config.EncryptionKey.Length != 64)
                throw new FormatException("EncryptionKey must be 64 bytes");

            lock (s_open)
            {
                if (s_open.TryGetValue(config.DatabasePath, out var store))
                {
                    if (!SameKey(store._key, config.EncryptionKey))
                        throw new RealmFileAccessErrorException($"Unable to open a realm at path '{config.DatabasePath}': Realm file decryption failed");
                }
                else
                {
                    store = new RealmStore(config.DatabasePath, config.EncryptionKey, false);
                    if (File.Exists(store._path))
                    {
                        store._fileData = store.ReadFile();
                        store.Load(store._fileData, true);
                        if (store.SchemaVersion >= config.SchemaVersion)
                            store._fileData = null;
                    }
                    else
                    {
                        store.SchemaVersion = config.SchemaVersion;
                        store.Save();
                    }

                    s_open[config.DatabasePath] = store;
                }

                if (store.SchemaVersion > config.SchemaVersion)
                    throw new RealmMigrationNeededException($"Provided schema version {config.SchemaVersion} is less than last set version {store.SchemaVersion}.");

                return store;
            }
        }

        /// <summary>The old data of a store being migrated, rows as they were stored.</summary>
        public static RealmStore ReadOnlyCopy(RealmStore store)
        {
            var copy = new RealmStore(store._path, store._key, true);
            lock (store.Sync)
            {
                copy.Load(store._fileData ?? store.ToJson(), false);
                store._fileData = null;
            }

            return copy;
        }

        public static void Delete(string path)
        {
            lock (s_open)
            {
                if (s_open.TryGetValue(path, out var store))
                {
                    store._deleted = true;
                    s_open.Remove(path);
                }

                if (File.Exists(path))
                    File.Delete(path);
            }
        }

        public static bool KeyEquals(object a, object b)
        {
            if (a == null || b == null)
                return a == null && b == null;
            if (IsInteger(a) && IsInteger(b))
                return Convert.ToInt64(a) == Convert.ToInt64(b);
            return a.Equals(b);
        }

        static bool IsInteger(object value)
        {
            return value is int || value is long || value is short || value is byte;
        }

        static bool SameKey(byte[] a, byte[] b)
        {
            return a == null ? b == null : b != null && a.SequenceEqual(b);
        }

        public void RequireWrite()
        {
            if (_readOnly || WriterThread != Thread.CurrentThread.ManagedThreadId)
                throw new RealmInvalidTransactionException("Cannot modify managed objects outside of a write transaction.");
        }

        public List<RealmObjectBase> Table(Type type)
        {
            if (!_tables.TryGetValue(type, out var table))
                _tables[type] = table = new List<RealmObjectBase>();
            return table;
        }

        public IEnumerable<IDictionary<string, object>> RowsOf(string className)
        {
            var table = _tables.FirstOrDefault(t => t.Key.Name == className);
            if (table.Key != null)
            {
                var model = RealmModel.Get(table.Key);
                return table.Value.Select(o => (IDictionary<string, object>)model.Read(o)).ToList();
            }

            if (_unknownTables.TryGetValue(className, out var rows))
                return rows.OfType<JObject>().Select(r => (IDictionary<string, object>)r.Properties().ToDictionary(p => p.Name, p => (p.Value as JValue)?.Value)).ToList();

            return new List<IDictionary<string, object>>();
        }

        public Dictionary<Type, List<(RealmObjectBase obj, Dictionary<string, object> values)>> TakeSnapshot()
        {
            return _tables.ToDictionary(t => t.Key, t => t.Value.Select(o => (o, RealmModel.Get(t.Key).Read(o))).ToList());
        }

        public void RestoreSnapshot(Dictionary<Type, List<(RealmObjectBase obj, Dictionary<string, object> values)>> snapshot)
        {
            foreach (var table in _tables)
            {
                snapshot.TryGetValue(table.Key, out var before);
                var kept = new HashSet<RealmObjectBase>(before?.Select(b => b.obj) ?? Enumerable.Empty<RealmObjectBase>());
                foreach (var added in table.Value.Where(o => !kept.Contains(o)))
                {
                    added.IsManaged = false;
                    added.Store = null;
                    added.Row = null;
                }

                table.Value.Clear();
                if (before == null)
                    continue;

                var model = RealmModel.Get(table.Key);
                foreach (var (obj, values) in before)
                {
                    model.Write(obj, values);
                    table.Value.Add(obj);
                }
            }
        }

        public void Save()
        {
            if (_readOnly || _deleted)
                return;

            // Every save serialises the whole store and swaps it in through a temporary file,
            // however little changed. Realm commits only changed data, in its own binary format,
            // so neither can open a file written by the other.
            var bytes = Encoding.UTF8.GetBytes(ToJson().ToString(Formatting.None));
            if (_key != null)
                bytes = Encrypt(bytes);

            Directory.CreateDirectory(Path.GetDirectoryName(_path));
            var temp = _path + ".tmp";
            File.WriteAllBytes(temp, bytes);
            if (File.Exists(_path))
                File.Replace(temp, _path, null);
            else
                File.Move(temp, _path);
        }

        JObject ToJson()
        {
            var tables = new JObject();
            foreach (var table in _unknownTables)
                tables[table.Key] = table.Value;
            foreach (var table in _tables)
            {
                var model = RealmModel.Get(table.Key);
                tables[table.Key.Name] = new JArray(table.Value.Select(model.ToJson));
            }

            return new JObject { ["schemaVersion"] = SchemaVersion, ["tables"] = tables };
        }

        JObject ReadFile()
        {
            var bytes = File.ReadAllBytes(_path);
            try
            {
                if (_key != null)
                    bytes = Decrypt(bytes);
                using (var reader = new JsonTextReader(new StringReader(Encoding.UTF8.GetString(bytes))) { DateParseHandling = DateParseHandling.None })
                {
                    return JObject.Load(reader);
                }
            }
            catch (Exception e) when (e is CryptographicException || e is JsonException)
            {
                throw new RealmFileAccessErrorException($"Unable to open a realm at path '{_path}': Realm file decryption failed", e);
            }
        }

        void Load(JObject data, bool asModels)
        {
            SchemaVersion = data.Value<ulong>("schemaVersion");
            var classes = asModels ? ModelClasses() : new Dictionary<string, Type>();
            foreach (var table in (JObject)data["tables"])
            {
                if (!classes.TryGetValue(table.Key, out var type))
                {
                    _unknownTables[table.Key] = (JArray)table.Value;
                    continue;
                }

                var model = RealmModel.Get(type);
                Table(type).AddRange(table.Value.OfType<JObject>().Select(row => model.Create(this, row)));
            }
        }

        /// <summary>The model classes of the loaded assemblies, by class name.</summary>
        static Dictionary<string, Type> ModelClasses()
        {
            var classes = new Dictionary<string, Type>();
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types.Where(t => t != null).ToArray();
                }

                foreach (var type in types.Where(t => typeof(RealmObjectBase).IsAssignableFrom(t) && !t.IsAbstract && t != typeof(RealmObject)))
                    classes[type.Name] = type;
            }

            return classes;
        }

        // File layout with a key: IV (16) | AES-256-CBC ciphertext | HMAC-SHA256 of IV and ciphertext (32).
        byte[] Encrypt(byte[] plain)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = _key.Take(32).ToArray();
                aes.GenerateIV();
                byte[] cipher;
                using (var encryptor = aes.CreateEncryptor())
                {
                    cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                }

                var body = aes.IV.Concat(cipher).ToArray();
                using (var hmac = new HMACSHA256(_key.Skip(32).ToArray()))
                {
                    return body.Concat(hmac.ComputeHash(body)).ToArray();
                }
            }
        }

        byte[] Decrypt(byte[] data)
        {
            if (data.Length < 48)
                throw new CryptographicException("The realm file is too short");

            var body = data.Take(data.Length - 32).ToArray();
            using (var hmac = new HMACSHA256(_key.Skip(32).ToArray()))
            {
                if (!hmac.ComputeHash(body).SequenceEqual(data.Skip(data.Length - 32)))
                    throw new CryptographicException("The realm file does not match the key");
            }

            using (var aes = Aes.Create())
            {
                aes.Key = _key.Take(32).ToArray();
                aes.IV = body.Take(16).ToArray();
                using (var decryptor = aes.CreateDecryptor())
                {
                    return decryptor.TransformFinalBlock(body, 16, body.Length - 16);
                }
            }
        }
    }
}

namespace Realms.Weaving
{
    /// <summary>Written by the weaver into each woven model as its nested RealmHelper.</summary>
    public interface IRealmObjectHelper
    {
        void CopyToRealm(RealmObjectBase instance, bool update, bool skipDefaults);

        RealmObjectBase CreateInstance();

        bool TryGetPrimaryKeyValue(RealmObject instance, out object value);
    }
}

namespace Realms.Exceptions
{
    public class RealmException : Exception
    {
        public RealmException(string message, Exception innerException = null) : base(message, innerException)
        {
        }
    }

    public class RealmInvalidTransactionException : RealmException
    {
        public RealmInvalidTransactionException(string message) : base(message)
        {
        }
    }

    public class RealmDuplicatePrimaryKeyValueException : RealmException
    {
        public RealmDuplicatePrimaryKeyValueException(string message) : base(message)
        {
        }
    }

    public class RealmClassLacksPrimaryKeyException : RealmException
    {
        public RealmClassLacksPrimaryKeyException(string message) : base(message)
        {
        }
    }

    public class RealmFileAccessErrorException : RealmException
    {
        public RealmFileAccessErrorException(string message, Exception innerException = null) : base(message, innerException)
        {
        }
    }

    public class RealmMigrationNeededException : RealmException
    {
        public RealmMigrationNeededException(string message) : base(message)
        {
        }
    }
}
