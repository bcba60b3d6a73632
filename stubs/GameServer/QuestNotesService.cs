// Stand-in for the game's WCF service (IQuestNotesService): each operation the client calls is a
// method of this partial class of the same name, doing the plain store step that its name says.
// Pushes go to each player's signed-in client (Tell), or back to the calling client (Push). No game rules.
using System;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using questnotesWebSite.ServiceReference1;

namespace GameServer
{
    public partial class QuestNotesService
    {
        readonly Store store;

        public QuestNotesService(Store store) { this.store = store; }

        /// <summary>The callback instance of the client whose call is being answered.</summary>
        IQuestNotesServiceCallback caller;

        /// <summary>Answers one call: arguments and result cross the "wire" as copies.</summary>
        public object Invoke(string operation, object[] arguments, object callbackInstance)
        {
            var method = GetType().GetMethod(operation, BindingFlags.Public | BindingFlags.Instance);
            if (method == null || method.DeclaringType != GetType() || method.GetParameters().Length != arguments.Length)
            {
                Console.Error.WriteLine("server stand-in: no operation " + operation);
                throw new CommunicationException("The server stand-in does not answer " + operation + ".");
            }
            caller = callbackInstance as IQuestNotesServiceCallback;
            try
            {
                lock (store) return Wire.Copy(method.Invoke(this, arguments.Select(Wire.Copy).ToArray()));
            }
            catch (TargetInvocationException e) { throw new CommunicationException(e.InnerException.Message); }
        }

        /// <summary>Tells the calling client after the call has been answered.</summary>
        void Push(Action<IQuestNotesServiceCallback> push)
        {
            var target = caller;
            if (target != null) System.Windows.Deployment.Current.Dispatcher.BeginInvoke(() => push(target));
        }

        /// <summary>The signed-in user of the token; a wrong token is refused as the server does.</summary>
        Store.UserRecord Authorize(IdentifyToken token)
        {
            var user = token == null ? null : store.Users.FirstOrDefault(u => u.Token != null && u.Token.Id == token.Id);
            if (user == null) throw new CommunicationException("Not signed in.");
            return user;
        }
    }
}
