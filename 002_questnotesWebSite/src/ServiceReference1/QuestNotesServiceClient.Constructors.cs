using System;
using System.ComponentModel;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using QuestNotesCommon.Message;

namespace questnotesWebSite.ServiceReference1 {
    public partial class QuestNotesServiceClient : DuplexClientBase<IQuestNotesService>, IQuestNotesService {

        /// <summary>
        /// The value is only stored and read back here. Whatever sets it decides what it means.
        /// </summary>
        public bool IsAbortingByClient {
            get { return bch; }
            set { bch = value; }
        }

        /// <summary>
        /// Each call builds its own worker, so concurrent sends never share message state. canSaveMessage
        /// is passed through to AsyncUtility unchanged.
        /// </summary>
        public void SendMessage(MessageBase message, bool canSaveMessage = false) {
            var worker = new SendMessageWorker();
            worker.message = message;
            AsyncUtility.InvokeByWorker(worker.Run, canSaveMessage);
        }

        /// <summary>
        /// Leaves the party and clears the scenario list and character before the worker starts, so
        /// the server round trip never runs against stale party or scenario state. A scenario with
        /// unsaved edits stays until the next scenario's loader has asked to save it.
        /// </summary>
        public void CharacterReturnHomePointAsyncExtend() {
            var worker = new ReturnHomePointWorker();
            MainPage.GetMainViewControl().CommunityWindow.partyControl.LeaveParty();
            UserDataManager.CharacterScenarioList.Clear();
            var scenarioData = UserDataManager.ScenarioData;
            CharacterUtility.ResetCharacter();
            if (MainPage.GetMainViewControl().masterMenu.IsEditted) UserDataManager.ScenarioData = scenarioData;
            worker.loadingId = WindowManager.ShowLoadingWindow("Return to Home...");
            AsyncUtility.InvokeByWorker(worker.Run, false);
        }

        /// <summary>
        /// Resets the character before clearing the scenario list, the reverse of the return-home
        /// order. It does not leave the party; a party member instead gets a blocking wait window.
        /// </summary>
        public void CharacterReturnEnterBoardAsyncExtend() {
            var worker = new ReturnEnterBoardWorker();
            var scenarioData = UserDataManager.ScenarioData;
            CharacterUtility.ResetCharacter();
            if (MainPage.GetMainViewControl().masterMenu.IsEditted) UserDataManager.ScenarioData = scenarioData;
            UserDataManager.CharacterScenarioList.Clear();
            // Only a character in a party disables the board and shows the navigation wait window.
            // A character with no party goes straight to the loading notice.
            if (UserDataManager.UsingCharacter.Party != null) {
                MainPage.GetMainViewControl().IsEnableBoard = false;
                // The cancel control is collapsed so the player cannot dismiss the wait while the
                // party move is in progress.
                MainPage.GetMainViewControl().NavigationWaitngWindow.VisibleCancel = Visibility.Collapsed;
                ((UIElement)MainPage.GetMainViewControl().NavigationWaitngWindow).Visibility = Visibility.Visible;
                MainPage.GetMainViewControl().NavigationWaitngWindow.BringToFront(true);
            }
            // The loading id is stored on the worker before it runs, so the worker has the id of
            // the window it belongs to.
            worker.loadingId = WindowManager.ShowLoadingWindow("Return to EnterBoard...");
            AsyncUtility.InvokeByWorker(worker.Run, false);
        }

        public QuestNotesServiceClient(InstanceContext callbackInstance) : base(callbackInstance) {
        }

        public QuestNotesServiceClient(InstanceContext callbackInstance, string endpointConfigurationName) : base(callbackInstance, endpointConfigurationName) {
        }

        public QuestNotesServiceClient(InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }

        public QuestNotesServiceClient(InstanceContext callbackInstance, string endpointConfigurationName, EndpointAddress remoteAddress) : base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }

        public QuestNotesServiceClient(InstanceContext callbackInstance, Binding binding, EndpointAddress remoteAddress) : base(callbackInstance, binding, remoteAddress) {
        }

        public QuestNotesServiceClient(string endpointConfigurationName) : this(new QuestNotesServiceClientCallback(), endpointConfigurationName) {
        }

        /// <summary>
        /// The chained constructor wraps the callback in an InstanceContext first. Initialize is
        /// called only after base construction, so the callback receives a client whose channel
        /// setup has already run.
        /// </summary>
        private QuestNotesServiceClient(QuestNotesServiceClientCallback callbackImpl, string endpointConfigurationName) : this(new InstanceContext(callbackImpl), endpointConfigurationName) {
            useGeneratedCallback = true;
            callbackImpl.Initialize(this);
        }

        public QuestNotesServiceClient(Binding binding, EndpointAddress remoteAddress) : this(new QuestNotesServiceClientCallback(), binding, remoteAddress) {
        }

        private QuestNotesServiceClient(QuestNotesServiceClientCallback callbackImpl, Binding binding, EndpointAddress remoteAddress) : this(new InstanceContext(callbackImpl), binding, remoteAddress) {
            useGeneratedCallback = true;
            callbackImpl.Initialize(this);
        }

        public QuestNotesServiceClient() : this(new QuestNotesServiceClientCallback()) {
        }

        /// <summary>
        /// This follows the same order as the other private constructors: the callback is wrapped,
        /// the base client is built, and then the callback is bound to this client.
        /// </summary>
        private QuestNotesServiceClient(QuestNotesServiceClientCallback callbackImpl) : this(new InstanceContext(callbackImpl)) {
            useGeneratedCallback = true;
            callbackImpl.Initialize(this);
        }

        /// <summary>
        /// The getter returns null when the binding has no cookie container manager. The setter
        /// throws InvalidOperationException in the same case, so assigning a container requires an
        /// HTTP cookie-enabled binding.
        /// </summary>
        public CookieContainer CookieContainer {
            get {
                // The manager is looked up on the inner channel on every access and is never
                // cached.
                IHttpCookieContainerManager httpCookieContainerManager = InnerChannel.GetProperty<IHttpCookieContainerManager>();
                if (httpCookieContainerManager != null) {
                    return httpCookieContainerManager.CookieContainer;
                } else {
                    return null;
                }
            }
            set {
                IHttpCookieContainerManager httpCookieContainerManager = InnerChannel.GetProperty<IHttpCookieContainerManager>();
                if (httpCookieContainerManager != null) {
                    httpCookieContainerManager.CookieContainer = value;
                } else {
                    throw new InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an HttpCookieContainerBindingElement.");
                }
            }
        }

        /// <summary>
        /// This event and the ones after it store handlers in their own backing delegate fields.
        /// Adding the same handler twice makes it run twice, and removing it once leaves one
        /// subscription.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs> RegisterCharacterCompleted {
            add { awk += value; }
            remove { awk -= value; }
        }

        public event EventHandler<AsyncCompletedEventArgs> DeleteCharacterCompleted {
            add { awl += value; }
            remove { awl -= value; }
        }

        public event EventHandler<RegisterItemCompletedEventArgs> RegisterItemCompleted {
            add { awm += value; }
            remove { awm -= value; }
        }

        public event EventHandler<RegisterItemSeriesCompletedEventArgs> RegisterItemSeriesCompleted {
            add { awn += value; }
            remove { awn -= value; }
        }

        public event EventHandler<RegisterSkillCompletedEventArgs> RegisterSkillCompleted {
            add { awo += value; }
            remove { awo -= value; }
        }

        public event EventHandler<RegisterNPCCompletedEventArgs> RegisterNPCCompleted {
            add { awp += value; }
            remove { awp -= value; }
        }

        public event EventHandler<AsyncCompletedEventArgs> DeleteSkillCompleted {
            add { awq += value; }
            remove { awq -= value; }
        }

        public event EventHandler<AsyncCompletedEventArgs> DeleteNPCCompleted {
            add { awr += value; }
            remove { awr -= value; }
        }

        public event EventHandler<AsyncCompletedEventArgs> DeleteItemCompleted {
            add { aws += value; }
            remove { aws -= value; }
        }

        public event EventHandler<AsyncCompletedEventArgs> DeleteItemSeriesCompleted {
            add { awt += value; }
            remove { awt -= value; }
        }

        public event EventHandler<AsyncCompletedEventArgs> CharacterQuestStateChangeCompleted {
            add { awu += value; }
            remove { awu -= value; }
        }

        public event EventHandler<AsyncCompletedEventArgs> CharacterGetSkillCompleted {
            add { awv += value; }
            remove { awv -= value; }
        }

        public event EventHandler<AsyncCompletedEventArgs> CharacterDeleteSkillCompleted {
            add { aww += value; }
            remove { aww -= value; }
        }

        public event EventHandler<AsyncCompletedEventArgs> CharacterSkillLevelUpCompleted {
            add { awx += value; }
            remove { awx -= value; }
        }

        public event EventHandler<AsyncCompletedEventArgs> CharacterGetMoneyCompleted {
            add { awy += value; }
            remove { awy -= value; }
        }

        public event EventHandler<GetCharacterVariableCompletedEventArgs> GetCharacterVariableCompleted {
            add { awz += value; }
            remove { awz -= value; }
        }

        public event EventHandler<AsyncCompletedEventArgs> SetCharacterVariableCompleted {
            add { axa += value; }
            remove { axa -= value; }
        }

        public event EventHandler<GetGlobalVariableCompletedEventArgs> GetGlobalVariableCompleted {
            add { axb += value; }
            remove { axb -= value; }
        }
    }
}
