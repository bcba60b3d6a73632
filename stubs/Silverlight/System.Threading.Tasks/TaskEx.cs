// Stand-in for the Async Targeting Pack's TaskEx: each call hands on to Task.
using System.Collections.Generic;

namespace System.Threading.Tasks
{
    public static class TaskEx
    {
        public static Task WhenAll(params Task[] tasks) { return Task.WhenAll(tasks); }
        public static Task WhenAll(IEnumerable<Task> tasks) { return Task.WhenAll(tasks); }
        public static Task<TResult[]> WhenAll<TResult>(params Task<TResult>[] tasks) { return Task.WhenAll(tasks); }
        public static Task<TResult[]> WhenAll<TResult>(IEnumerable<Task<TResult>> tasks) { return Task.WhenAll(tasks); }
        public static Task<TResult> FromResult<TResult>(TResult result) { return Task.FromResult(result); }
    }
}
