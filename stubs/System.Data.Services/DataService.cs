// Stand-in for WCF Data Services, the server side (System.Data.Services; Mono's copy holds the types without their
// work). DataService<T> answers OData V2 in JSON as an ASP.NET handler, over the public IQueryable sets of its data
// source and the source's IUpdatable: GET of an entity set (ordered by key and paged by the configured page size, with
// $filter (comparisons joined by "and"), $orderby, $top and $skip), GET of one entity by key, POST (create), PUT and
// MERGE (update), DELETE; then ProcessingPipeline.ProcessedRequest. An entity's properties are its public settable
// properties of simple types; its key is named by DataServiceKey. Not served: $metadata, $batch, $expand, links,
// properties by path and service operations.
using System.Collections;
using System.Collections.Generic;
using System.Data.Services.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.SessionState;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace System.Data.Services
{
  [Flags]
  public enum EntitySetRights { None = 0, ReadSingle = 1, ReadMultiple = 2, WriteAppend = 4, WriteReplace = 8, WriteDelete = 16, WriteMerge = 32, AllRead = 3, AllWrite = 60, All = 63 }

  [Flags]
  public enum ServiceOperationRights { None = 0, ReadSingle = 1, ReadMultiple = 2, AllRead = 3, All = 3, OverrideEntitySetRights = 4 }

  public interface IUpdatable
  {
    object CreateResource(string containerName, string fullTypeName);
    object GetResource(IQueryable query, string fullTypeName);
    object ResetResource(object resource);
    void SetValue(object targetResource, string propertyName, object propertyValue);
    object GetValue(object targetResource, string propertyName);
    void SetReference(object targetResource, string propertyName, object propertyValue);
    void AddReferenceToCollection(object targetResource, string propertyName, object resourceToBeAdded);
    void RemoveReferenceFromCollection(object targetResource, string propertyName, object resourceToBeRemoved);
    void DeleteResource(object targetResource);
    void SaveChanges();
    object ResolveResource(object resource);
    void ClearChanges();
  }

  public class DataServiceException : InvalidOperationException
  {
    public DataServiceException(string message) : this(500, message) { }
    public DataServiceException(int statusCode, string message) : base(message) { StatusCode = statusCode; }
    public int StatusCode { get; }
  }

  public sealed class DataServiceBehavior
  {
    public DataServiceProtocolVersion MaxProtocolVersion { get; set; } = DataServiceProtocolVersion.V2;
  }

  public sealed class DataServiceConfiguration
  {
    internal readonly Dictionary<string, int> PageSizes = new Dictionary<string, int>();
    internal readonly Dictionary<string, EntitySetRights> SetRights = new Dictionary<string, EntitySetRights>();
    internal readonly Dictionary<string, ServiceOperationRights> OperationRights = new Dictionary<string, ServiceOperationRights>();
    public bool UseVerboseErrors { get; set; }
    public DataServiceBehavior DataServiceBehavior { get; } = new DataServiceBehavior();
    public void SetEntitySetPageSize(string name, int size) { PageSizes[name] = size; }
    public void SetEntitySetAccessRule(string name, EntitySetRights rights) { SetRights[name] = rights; }
    public void SetServiceOperationAccessRule(string name, ServiceOperationRights rights) { OperationRights[name] = rights; }
    // the rule given for the set by name, else the one given for "*"
    internal static V Rule<V>(Dictionary<string, V> rules, string name)
    {
      return rules.TryGetValue(name, out V v) || rules.TryGetValue("*", out v) ? v : default(V);
    }
  }

  public class DataServiceOperationContext
  {
    /// <summary>
    /// This is always false here. In WCF Data Services it is true while an operation inside a
    /// $batch request runs.
    /// </summary>
    public bool IsBatchRequest { get { return false; } }
    public WebHeaderCollection ResponseHeaders { get; } = new WebHeaderCollection();
  }

  public class ProcessRequestArgs
  {
    internal ProcessRequestArgs(Uri uri, DataServiceOperationContext context) { RequestUri = uri; OperationContext = context; }
    public Uri RequestUri { get; }
    public DataServiceOperationContext OperationContext { get; }
  }

  public sealed class DataServiceProcessingPipelineEventArgs : EventArgs
  {
    internal DataServiceProcessingPipelineEventArgs(DataServiceOperationContext context) { OperationContext = context; }
    public DataServiceOperationContext OperationContext { get; }
  }

  public sealed class DataServiceProcessingPipeline
  {
    /// <summary>
    /// Only ProcessedRequest exists here. The pipeline of WCF Data Services also raises
    /// ProcessingRequest, ProcessingChangeset and ProcessedChangeset.
    /// </summary>
    public event EventHandler<DataServiceProcessingPipelineEventArgs> ProcessedRequest;
    internal void OnProcessedRequest(object service, DataServiceOperationContext context)
    {
      ProcessedRequest?.Invoke(service, new DataServiceProcessingPipelineEventArgs(context));
    }
  }

  public class HandleExceptionArgs
  {
    internal HandleExceptionArgs(Exception e, bool verbose) { Exception = e; UseVerboseErrors = verbose; }
    public Exception Exception { get; set; }
    public bool UseVerboseErrors { get; set; }
    public int ResponseStatusCode { get { return Exception is DataServiceException d ? d.StatusCode : 500; } }
  }

  /// <summary>The OData service over the data source T, served as an ASP.NET handler (a new one each request).</summary>
  public class DataService<T> : IHttpHandler, IRequiresSessionState
  {
    private static readonly Dictionary<Type, DataServiceConfiguration> configurations = new Dictionary<Type, DataServiceConfiguration>();
    private static readonly Regex segment = new Regex(@"^([^/(]+)(?:\((.*)\))?$");
    private static readonly Regex clause = new Regex(@"^\s*(\w+)\s+(eq|ne|gt|ge|lt|le)\s+(.+?)\s*$");
    private static readonly Regex msDate = new Regex(@"^/Date\((-?\d+)([+-]\d{4})?\)/$");

    public DataServiceProcessingPipeline ProcessingPipeline { get; } = new DataServiceProcessingPipeline();
    protected T CurrentDataSource { get; private set; }
    protected virtual T CreateDataSource() { return (T)Activator.CreateInstance(typeof(T)); }
    protected virtual void OnStartProcessingRequest(ProcessRequestArgs args) { }
    protected virtual void HandleException(HandleExceptionArgs args) { }
    /// <summary>
    /// This stub runs as an ASP.NET handler that requires session state and is made anew for each
    /// request. The DataService&lt;T&gt; of WCF Data Services is not an IHttpHandler; a WCF service
    /// host serves it.
    /// </summary>
    public bool IsReusable { get { return false; } }

    // the service's configuration, made once by its static InitializeService(DataServiceConfiguration)
    private DataServiceConfiguration Configuration()
    {
      lock (configurations)
      {
        if (!configurations.TryGetValue(GetType(), out DataServiceConfiguration config))
        {
          config = new DataServiceConfiguration();
          GetType().GetMethod("InitializeService", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy, null,
            new[] { typeof(DataServiceConfiguration) }, null)?.Invoke(null, new object[] { config });
          configurations[GetType()] = config;
        }
        return config;
      }
    }

    public void ProcessRequest(HttpContext context)
    {
      HttpRequest request = context.Request;
      DataServiceConfiguration config = Configuration();
      var operation = new DataServiceOperationContext();
      string url = request.Url.AbsolutePath;
      int end = url.IndexOf(".svc", StringComparison.OrdinalIgnoreCase) + 4;
      string root = request.Url.GetLeftPart(UriPartial.Authority) + url.Substring(0, end);
      string path = Uri.UnescapeDataString(url.Substring(end).Trim('/'));
      string method = request.HttpMethod == "POST" && request.Headers["X-HTTP-Method"] != null ? request.Headers["X-HTTP-Method"] : request.HttpMethod;
      int status = 200;
      object body;
      try
      {
        CurrentDataSource = CreateDataSource();
        OnStartProcessingRequest(new ProcessRequestArgs(request.Url, operation));
        body = Execute(request, config, root, path, method.ToUpperInvariant(), operation, ref status);
        ProcessingPipeline.OnProcessedRequest(this, operation);
      }
      catch (Exception e)
      {
        while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
        var args = new HandleExceptionArgs(e, config.UseVerboseErrors);
        HandleException(args);
        status = args.ResponseStatusCode;
        var error = new Dictionary<string, object> { ["code"] = "", ["message"] = new { lang = "en-US", value = args.Exception.Message } };
        if (args.UseVerboseErrors)
          error["innererror"] = new { message = args.Exception.Message, type = args.Exception.GetType().FullName, stacktrace = args.Exception.StackTrace };
        body = new { error = error };
      }
      finally
      {
        (CurrentDataSource as IDisposable)?.Dispose();
      }
      HttpResponse response = context.Response;
      response.StatusCode = status;
      response.SuppressFormsAuthenticationRedirect = true; // the service's own 401, not the sign-in page
      response.AppendHeader("DataServiceVersion", "2.0;");
      foreach (string name in operation.ResponseHeaders.AllKeys) response.AppendHeader(name, operation.ResponseHeaders[name]);
      if (body == null) return;
      // Every answer is JSON here, whatever the request's Accept header says. WCF Data Services
      // answers Atom unless the request asks for JSON.
      response.ContentType = "application/json;charset=utf-8";
      response.Write(JsonConvert.SerializeObject(body));
    }

    private object Execute(HttpRequest request, DataServiceConfiguration config, string root, string path, string method,
      DataServiceOperationContext operation, ref int status)
    {
      var sets = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => typeof(IQueryable).IsAssignableFrom(p.PropertyType));
      if (path == "")
      {
        if (method != "GET") throw new DataServiceException(405, "Only GET is served at the service root.");
        // Every IQueryable property of the source is listed, whatever its access rule. WCF Data
        // Services leaves out sets whose rights are None.
        return new { d = new { EntitySets = sets.Select(p => p.Name).ToArray() } };
      }
      Match m = segment.Match(path);
      PropertyInfo set = m.Success ? sets.FirstOrDefault(p => p.Name == m.Groups[1].Value) : null;
      if (set == null) throw new DataServiceException(404, "Resource not found for the segment '" + path + "'.");
      // A set with no rule, and no "*" rule, gets None here. It is still found and later refused
      // by Allow with 403, where WCF Data Services answers 404 as for a set that does not exist.
      EntitySetRights rights = DataServiceConfiguration.Rule(config.SetRights, set.Name);
      var query = (IQueryable)set.GetValue(CurrentDataSource, null);
      Type type = query.ElementType;
      PropertyInfo key = Key(type);
      bool single = m.Groups[2].Success;
      if (single)
      {
        string text = Regex.Replace(m.Groups[2].Value, @"^\s*" + key.Name + @"\s*=", "");
        ParameterExpression x = Expression.Parameter(type, "x");
        query = Call("Where", query, Expression.Lambda(Expression.Equal(Expression.Property(x, key),
          Expression.Constant(Literal(text, key.PropertyType), key.PropertyType)), x));
      }
      var updatable = CurrentDataSource as IUpdatable;
      if (method != "GET" && updatable == null) throw new DataServiceException(405, "The data source cannot be updated.");
      switch (method)
      {
        case "GET":
          Allow(rights, single ? EntitySetRights.ReadSingle : EntitySetRights.ReadMultiple);
          if (single)
          {
            object one = query.Cast<object>().FirstOrDefault();
            if (one == null) throw new DataServiceException(404, "Resource not found for the segment '" + path + "'.");
            return new { d = Entry(one, root, set.Name) };
          }
          return new { d = Page(request, query, key, DataServiceConfiguration.Rule(config.PageSizes, set.Name), root, set.Name) };
        case "POST":
          if (single) throw new DataServiceException(405, "POST creates a resource in an entity set.");
          Allow(rights, EntitySetRights.WriteAppend);
          object created = updatable.CreateResource(set.Name, type.FullName);
          SetValues(updatable, created, request);
          updatable.SaveChanges();
          created = updatable.ResolveResource(created);
          status = 201;
          operation.ResponseHeaders["Location"] = EntryUri(root, set.Name, created);
          return new { d = Entry(created, root, set.Name) };
        case "PUT":
        case "MERGE":
        case "PATCH":
          if (!single) throw new DataServiceException(405, method + " updates one resource, named by its key.");
          Allow(rights, method == "PUT" ? EntitySetRights.WriteReplace : EntitySetRights.WriteMerge);
          object target = updatable.GetResource(query, type.FullName);
          if (method == "PUT") target = updatable.ResetResource(target);
          SetValues(updatable, target, request);
          updatable.SaveChanges();
          status = 204;
          return null;
        case "DELETE":
          if (!single) throw new DataServiceException(405, "DELETE removes one resource, named by its key.");
          Allow(rights, EntitySetRights.WriteDelete);
          updatable.DeleteResource(updatable.GetResource(query, type.FullName));
          updatable.SaveChanges();
          status = 204;
          return null;
        default:
          throw new DataServiceException(405, "The method " + method + " is not served.");
      }
    }

    private static void Allow(EntitySetRights rights, EntitySetRights needed)
    {
      if ((rights & needed) == 0) throw new DataServiceException(403, "Forbidden.");
    }

    // one page of the set after $filter and $orderby (then the key), from $skip, at most the page size and $top
    private object Page(HttpRequest request, IQueryable query, PropertyInfo key, int pageSize, string root, string setName)
    {
      Type type = query.ElementType;
      ParameterExpression x = Expression.Parameter(type, "x");
      string filter = request.QueryString["$filter"];
      if (!string.IsNullOrWhiteSpace(filter))
      {
        Expression all = null;
        foreach (string part in Regex.Split(filter, @"\s+and\s+(?=(?:[^']*'[^']*')*[^']*$)"))
        {
          Match m = clause.Match(part);
          if (!m.Success) throw new DataServiceException(400, "The $filter part '" + part + "' is not served.");
          PropertyInfo p = Property(type, m.Groups[1].Value);
          Expression left = Expression.Property(x, p), right = Expression.Constant(Literal(m.Groups[3].Value, p.PropertyType), p.PropertyType), c;
          try
          {
            switch (m.Groups[2].Value)
            {
              case "eq": c = Expression.Equal(left, right); break;
              case "ne": c = Expression.NotEqual(left, right); break;
              case "gt": c = Expression.GreaterThan(left, right); break;
              case "ge": c = Expression.GreaterThanOrEqual(left, right); break;
              case "lt": c = Expression.LessThan(left, right); break;
              default: c = Expression.LessThanOrEqual(left, right); break;
            }
          }
          catch (InvalidOperationException)
          {
            throw new DataServiceException(400, "The operator " + m.Groups[2].Value + " does not apply to " + p.Name + ".");
          }
          all = all == null ? c : Expression.AndAlso(all, c);
        }
        query = Call("Where", query, Expression.Lambda(all, x));
      }
      var order = (request.QueryString["$orderby"] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
        .Select(o => o.Trim().Split(' ')).Select(w => new { p = Property(type, w[0]), desc = w.Length > 1 && w[w.Length - 1] == "desc" })
        .Concat(new[] { new { p = key, desc = false } });
      bool first = true;
      foreach (var o in order)
      {
        query = Call((first ? "OrderBy" : "ThenBy") + (o.desc ? "Descending" : ""), query, Expression.Lambda(Expression.Property(x, o.p), x), o.p.PropertyType);
        first = false;
      }
      // Only $filter, $orderby, $skip and $top are read. $select and $inlinecount, which OData V2
      // defines and WCF Data Services serves, are ignored here.
      int skip = Number(request, "$skip") ?? 0, top = Number(request, "$top") ?? int.MaxValue;
      int limit = Math.Min(top, pageSize > 0 ? pageSize : int.MaxValue);
      if (skip > 0) query = Call("Skip", query, Expression.Constant(skip));
      if (limit < int.MaxValue) query = Call("Take", query, Expression.Constant(limit + 1));
      List<object> rows = query.Cast<object>().ToList();
      var page = new Dictionary<string, object> { ["results"] = rows.Take(limit).Select(r => Entry(r, root, setName)).ToList() };
      if (rows.Count > limit && top > limit)
      {
        var next = HttpUtility.ParseQueryString(request.Url.Query);
        next["$skip"] = (skip + limit).ToString(CultureInfo.InvariantCulture);
        if (top < int.MaxValue) next["$top"] = (top - limit).ToString(CultureInfo.InvariantCulture);
        page["__next"] = root + "/" + setName + "?" + next;
      }
      return page;
    }

    private static int? Number(HttpRequest request, string name)
    {
      string v = request.QueryString[name];
      if (v == null) return null;
      if (!int.TryParse(v, NumberStyles.None, CultureInfo.InvariantCulture, out int n)) throw new DataServiceException(400, name + " takes a count.");
      return n;
    }

    private static IQueryable Call(string name, IQueryable query, Expression argument, Type keyType = null)
    {
      if (argument is LambdaExpression) argument = Expression.Quote(argument);
      Type[] types = keyType == null ? new[] { query.ElementType } : new[] { query.ElementType, keyType };
      return query.Provider.CreateQuery(Expression.Call(typeof(Queryable), name, types, query.Expression, argument));
    }

    // the entity's key: the property DataServiceKey names, else one named ID or <type>ID
    private static PropertyInfo Key(Type type)
    {
      var attribute = (DataServiceKeyAttribute)Attribute.GetCustomAttribute(type, typeof(DataServiceKeyAttribute));
      // Only the first name DataServiceKey gives is used, so an entity with a composite key is
      // matched and linked by one property alone. WCF Data Services serves keys of several
      // properties.
      string name = attribute != null ? attribute.KeyNames.First() : Properties(type).Select(p => p.Name).FirstOrDefault(n => n == "ID" || n == type.Name + "ID");
      if (name == null) throw new DataServiceException(500, "The type " + type.FullName + " has no key.");
      return Property(type, name);
    }

    private static PropertyInfo Property(Type type, string name)
    {
      PropertyInfo p = Properties(type).FirstOrDefault(q => q.Name == name);
      if (p == null) throw new DataServiceException(400, "The property '" + name + "' does not exist on " + type.FullName + ".");
      return p;
    }

    // the entity's properties: public, readable and settable, of simple types
    private static IEnumerable<PropertyInfo> Properties(Type type)
    {
      return type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
        .Where(p => p.GetGetMethod() != null && p.GetSetMethod() != null && p.GetIndexParameters().Length == 0 && Simple(p.PropertyType))
        .GroupBy(p => p.Name).Select(g => g.First());
    }

    private static bool Simple(Type type)
    {
      type = Nullable.GetUnderlyingType(type) ?? type;
      return type.IsPrimitive || type == typeof(string) || type == typeof(decimal) || type == typeof(Guid) || type == typeof(DateTime)
        || type == typeof(DateTimeOffset) || type == typeof(TimeSpan) || type == typeof(byte[]) || type == typeof(System.Data.Linq.Binary);
    }

    private static string EntryUri(string root, string setName, object entity)
    {
      object k = Key(entity.GetType()).GetValue(entity, null);
      string literal = k is Guid ? "guid'" + k + "'" : k is string ? "'" + ((string)k).Replace("'", "''") + "'" : Convert.ToString(k, CultureInfo.InvariantCulture);
      return root + "/" + setName + "(" + literal + ")";
    }

    private static Dictionary<string, object> Entry(object entity, string root, string setName)
    {
      var entry = new Dictionary<string, object> { ["__metadata"] = new { uri = EntryUri(root, setName, entity), type = entity.GetType().FullName } };
      foreach (PropertyInfo p in Properties(entity.GetType()))
      {
        object v = p.GetValue(entity, null);
        if (v is DateTime) v = "/Date(" + (long)(((DateTime)v) - new DateTime(1970, 1, 1)).TotalMilliseconds + ")/";
        else if (v is System.Data.Linq.Binary) v = ((System.Data.Linq.Binary)v).ToArray();
        entry[p.Name] = v;
      }
      return entry;
    }

    // a key or $filter value in OData's URI form: null, 'text', guid'...', datetime'...', a number or true/false
    private static object Literal(string text, Type type)
    {
      text = text.Trim();
      if (text == "null") return null;
      Match m = Regex.Match(text, @"^(?:guid|datetime|datetimeoffset|time)?'(.*)'$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
      return Value(m.Success ? m.Groups[1].Value.Replace("''", "'") : Regex.Replace(text, "[LMDFmdf]$", ""), type);
    }

    private static object Value(string text, Type type)
    {
      Type t = Nullable.GetUnderlyingType(type) ?? type;
      try
      {
        if (t == typeof(Guid)) return Guid.Parse(text);
        Match m = msDate.Match(text);
        if (t == typeof(DateTime) && m.Success) return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(long.Parse(m.Groups[1].Value));
        if (t == typeof(DateTime)) return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        if (t == typeof(DateTimeOffset)) return DateTimeOffset.Parse(text, CultureInfo.InvariantCulture);
        if (t == typeof(TimeSpan)) return System.Xml.XmlConvert.ToTimeSpan(text);
        if (t == typeof(byte[]) || t == typeof(System.Data.Linq.Binary)) return Convert.FromBase64String(text);
        return Convert.ChangeType(text, t, CultureInfo.InvariantCulture);
      }
      catch (Exception e) when (e is FormatException || e is OverflowException || e is InvalidCastException)
      {
        throw new DataServiceException(400, "The value '" + text + "' is not a " + t.Name + ".");
      }
    }

    // the request's JSON entity, property by property, through IUpdatable.SetValue in the properties' own types
    private static void SetValues(IUpdatable updatable, object resource, HttpRequest request)
    {
      string json = new StreamReader(request.InputStream).ReadToEnd();
      JObject body;
      try
      {
        body = JsonConvert.DeserializeObject<JObject>(json, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None }) ?? new JObject();
      }
      catch (JsonException e)
      {
        throw new DataServiceException(400, "The request's body is not a JSON object: " + e.Message);
      }
      if (body["d"] is JObject d && body.Count == 1) body = d;
      foreach (JProperty v in body.Properties().Where(v => !v.Name.StartsWith("__")))
      {
        PropertyInfo p = Property(resource.GetType(), v.Name);
        object value = v.Value.Type == JTokenType.Null ? null : v.Value.Type == JTokenType.String ? Value((string)v.Value, p.PropertyType)
          : v.Value.ToObject(Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
        updatable.SetValue(resource, p.Name, value);
      }
    }
  }
}
