// Stand-in for Silverlight 5: the WCF Data Services client. No server: a query goes to the in-process service registered for the context's address (System.ServiceModel.InProcessServices).
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel;
using System.Windows.Threading;

namespace System.Data.Services.Client
{
    public class DataServiceContext
    {
        /// <summary>
        /// The address is kept unchecked: a null or relative URI is accepted here, where the real
        /// DataServiceContext throws.
        /// </summary>
        public DataServiceContext(Uri serviceRoot) { BaseUri = serviceRoot; }

        public Uri BaseUri { get; private set; }

        public DataServiceQuery<T> CreateQuery<T>(string entitySetName)
        {
            return new DataServiceQuery<T>(new QueryRoot(this, entitySetName, typeof(T)), null, null);
        }

        /// <summary>
        /// Asks the service of this context's address for the entity set; the in-process service
        /// gets the set name and the arguments { query options, expand paths } and returns its entities.
        /// </summary>
        internal IEnumerable Fetch(QueryRoot root, IDictionary<string, string> options, IList<string> expansions)
        {
            var result = InProcessServices.Invoke(BaseUri.ToString(), root.EntitySetName, new object[] { options, expansions }, null);
            return result as IEnumerable ?? new object[0];
        }
    }

    /// <summary>The entity set a query starts from.</summary>
    sealed class QueryRoot
    {
        internal QueryRoot(DataServiceContext context, string entitySetName, Type elementType)
        {
            Context = context; EntitySetName = entitySetName; ElementType = elementType;
        }
        internal DataServiceContext Context { get; private set; }
        internal string EntitySetName { get; private set; }
        internal Type ElementType { get; private set; }
    }

    public abstract class DataServiceQuery
    {
        internal QueryRoot Root { get; set; }
        internal Dictionary<string, string> Options { get; set; }
        internal List<string> Expansions { get; set; }
        internal Expression QueryExpression { get; set; }

        /// <summary>Runs the query over the entity set the service returns.</summary>
        internal IEnumerable Run()
        {
            var data = Root.Context.Fetch(Root, Options, Expansions);
            var typed = (IQueryable)typeof(Queryable).GetMethods().First(m => m.Name == "AsQueryable" && m.IsGenericMethod)
                .MakeGenericMethod(Root.ElementType)
                .Invoke(null, new object[] { typeof(Enumerable).GetMethod("Cast").MakeGenericMethod(Root.ElementType).Invoke(null, new object[] { data }) });
            var expression = new RootReplacer(typed).Visit(QueryExpression);
            return typed.Provider.CreateQuery(expression);
        }

        sealed class RootReplacer : ExpressionVisitor
        {
            readonly IQueryable data;
            internal RootReplacer(IQueryable data) { this.data = data; }
            protected override Expression VisitConstant(ConstantExpression node)
            {
                return node.Value is DataServiceQuery ? Expression.Constant(data, typeof(IQueryable<>).MakeGenericType(data.ElementType)) : node;
            }
        }
    }

    public class DataServiceQuery<TElement> : DataServiceQuery, IOrderedQueryable<TElement>, IQueryProvider
    {
        internal DataServiceQuery(QueryRoot root, DataServiceQuery source, Expression expression)
        {
            Root = root;
            Options = source == null ? new Dictionary<string, string>() : new Dictionary<string, string>(source.Options);
            Expansions = source == null ? new List<string>() : new List<string>(source.Expansions);
            QueryExpression = expression ?? Expression.Constant(this);
        }

        public DataServiceQuery<TElement> AddQueryOption(string name, object value)
        {
            var query = new DataServiceQuery<TElement>(Root, this, QueryExpression);
            query.Options[name] = Convert.ToString(value, Globalization.CultureInfo.InvariantCulture);
            return query;
        }

        public DataServiceQuery<TElement> Expand(string path)
        {
            var query = new DataServiceQuery<TElement>(Root, this, QueryExpression);
            query.Expansions.Add(path);
            return query;
        }

        public Type ElementType { get { return typeof(TElement); } }
        public Expression Expression { get { return QueryExpression; } }
        public IQueryProvider Provider { get { return this; } }

        /// <summary>Silverlight runs queries only asynchronously.</summary>
        public IEnumerator<TElement> GetEnumerator()
        {
            throw new NotSupportedException("Silverlight does not support synchronous operations. Use DataServiceCollection<T>.LoadAsync.");
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        IQueryable<T> IQueryProvider.CreateQuery<T>(Expression expression) { return new DataServiceQuery<T>(Root, this, expression); }

        IQueryable IQueryProvider.CreateQuery(Expression expression)
        {
            var element = expression.Type.GetInterfaces().Concat(new[] { expression.Type })
                .First(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>)).GetGenericArguments()[0];
            return (IQueryable)Activator.CreateInstance(typeof(DataServiceQuery<>).MakeGenericType(element),
                Reflection.BindingFlags.NonPublic | Reflection.BindingFlags.Instance, null, new object[] { Root, this, expression }, null);
        }

        T IQueryProvider.Execute<T>(Expression expression) { throw new NotSupportedException("Silverlight does not support synchronous operations."); }
        object IQueryProvider.Execute(Expression expression) { throw new NotSupportedException("Silverlight does not support synchronous operations."); }
    }

    public abstract class DataServiceQueryContinuation
    {
        public Uri NextLinkUri { get; internal set; }
    }

    public sealed class DataServiceQueryContinuation<T> : DataServiceQueryContinuation { }

    public class LoadCompletedEventArgs : AsyncCompletedEventArgs
    {
        /// <summary>
        /// Only the error is carried. There is no QueryOperationResponse, which the real
        /// LoadCompletedEventArgs offers for reading the response.
        /// </summary>
        internal LoadCompletedEventArgs(Exception error) : base(error, false, null) { }
    }

    /// <summary>
    /// A collection that fills itself from a query. The stand-in service answers a query with all
    /// its results at once, so no continuation (next page) follows.
    /// </summary>
    public class DataServiceCollection<T> : ObservableCollection<T>
    {
        /// <summary>
        /// There is no change tracking: added or edited items are reported to no context, where the
        /// real DataServiceCollection tracks them for SaveChanges.
        /// </summary>
        public DataServiceCollection() { }

        public DataServiceQueryContinuation<T> Continuation { get; set; }

        public event EventHandler<LoadCompletedEventArgs> LoadCompleted;

        /// <summary>Adds the query's results to the collection on the dispatcher, then raises LoadCompleted.</summary>
        public void LoadAsync(IQueryable<T> query)
        {
            var serviceQuery = query as DataServiceQuery;
            if (serviceQuery == null) throw new ArgumentException("The query must be a DataServiceQuery.", "query");
            Dispatcher.Current.BeginInvoke(() =>
            {
                Exception error = null;
                try
                {
                    foreach (T item in serviceQuery.Run()) Add(item);
                    Continuation = null;
                }
                catch (Exception e) { error = e; }
                LoadCompleted?.Invoke(this, new LoadCompletedEventArgs(error));
            });
        }

        /// <summary>Loads the next page when there is one; false when the last load had no continuation.</summary>
        public bool LoadNextPartialSetAsync()
        {
            if (Continuation == null) return false;
            throw new NotSupportedException("The stand-in data service returns no partial sets.");
        }
    }
}

namespace System.Data.Services.Common
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DataServiceKeyAttribute : Attribute
    {
        public DataServiceKeyAttribute(string keyName) { KeyNames = new Collections.ObjectModel.ReadOnlyCollection<string>(new[] { keyName }); }
        public DataServiceKeyAttribute(params string[] keyNames) { KeyNames = new Collections.ObjectModel.ReadOnlyCollection<string>(keyNames); }
        public Collections.ObjectModel.ReadOnlyCollection<string> KeyNames { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class EntitySetAttribute : Attribute
    {
        public EntitySetAttribute(string entitySet) { EntitySet = entitySet; }
        public string EntitySet { get; private set; }
    }
}
